using UnityEngine;

/// <summary>
/// Plays the buttons' sounds once each through this object's AudioSource.
/// </summary>
public class Sound : MonoBehaviour
{
    public static Sound instance;
    public enum Button { Default }
    // One clip per Button, in its order.
    public AudioClip[] buttonClips;

    void Awake()
    {
        instance = this;
    }

    public void PlayButton(Button button)
    {
        GetComponent<AudioSource>().PlayOneShot(buttonClips[(int)button]);
    }
}
