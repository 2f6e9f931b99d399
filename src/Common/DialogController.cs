using UnityEngine;

public enum DialogType { Pause }
public enum DialogShow { REPLACE_CURRENT }

/// <summary>
/// Shows one dialog at a time; a dialog closes by hiding its object.
/// </summary>
public class DialogController : MonoBehaviour
{
    public static DialogController instance;
    // One dialog object per DialogType, in its order.
    public GameObject[] dialogs;
    GameObject current;

    void Awake()
    {
        instance = this;
    }

    public void ShowDialog(DialogType type, DialogShow show)
    {
        // REPLACE_CURRENT hides the dialog that is showing.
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
