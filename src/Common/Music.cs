using UnityEngine;

/// <summary>
/// Plays the background music through this object's AudioSource.
/// </summary>
public class Music : MonoBehaviour
{
    public static Music instance;
    public enum Type { MainMusic }
    // One clip per Type, in its order.
    public AudioClip[] musicClips;

    void Awake()
    {
        instance = this;
    }

    public void Play(Type type)
    {
        AudioSource source = GetComponent<AudioSource>();
        source.clip = musicClips[(int)type];
        source.Play();
    }
}
