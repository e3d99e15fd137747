using UnityEngine;

/// <summary>
/// The dialog box on screen; its parts are laid out under iconManager.
/// </summary>
public class DialogBox : MonoBehaviour {
    public static DialogBox current;

    public Transform iconManager;

    void Awake() {
        current = this;
    }
}
