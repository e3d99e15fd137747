/*
 * Public methods forward each platform key press to the matching Native.Input event; EnableTouch
 * and DisableTouch have empty bodies.
 */
using UnityEngine;

public class InputListener : MonoBehaviour {
    public void BackPressed() {
        Native.Input.BackPressed();
    }

    public void HomePressed() {
        Native.Input.HomePressed();
    }

    public void MenuPressed() {
        Native.Input.MenuPressed();
    }

    public void SearchPressed() {
        Native.Input.SearchPressed();
    }

    public void EnableTouch() {
    }

    public void DisableTouch() {
    }
}
