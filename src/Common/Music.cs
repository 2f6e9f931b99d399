/*
 * Awake records the component as instance; Play puts the clip at the Type's index on the object's
 * AudioSource and starts it.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    public static Music instance;
    public enum Type { MainMusic }
    // One clip per Type.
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
