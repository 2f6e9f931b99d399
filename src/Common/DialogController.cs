using UnityEngine;

public enum DialogType { Pause }
public enum DialogShow { REPLACE_CURRENT }

/// <summary>
/// Shows a dialog, hiding the one showing; a dialog closes by hiding its object.
/// </summary>
public class DialogController : MonoBehaviour
{
    public static DialogController instance;
    // One dialog object per DialogType.
    public GameObject[] dialogs;
    GameObject current;

    void Awake()
    {
        instance = this;
    }

    public void ShowDialog(DialogType type, DialogShow show)
    {
        if (current)
            current.SetActive(false);
        current = dialogs[(int)type];
        current.SetActive(true);
    }

    public bool IsDialogShowing()
    {
        return current && current.activeSelf;
    }
}
