/*
 * Plays one-shot button sounds on the object's AudioSource, picking the clip at the Button value's
 * index; Awake sets instance.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public static Sound instance;
    public enum Button { Default }
    // One clip per Button.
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
