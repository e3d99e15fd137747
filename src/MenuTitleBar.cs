/*
 * Drives a title bar made of a title text with TweenAlpha fades, an optional secondary button with
 * icon and label, and a go-top button. Both button handlers run their action only when
 * btn.SendClick() returns true. Awake installs a default go-top action that calls CityMap.GoTop,
 * which a later SetGoTopAction replaces. Setup(string) records the instance in the static
 * _menuTitleBar.
 */
using UnityEngine;

public class MenuTitleBar : iMonoBehaviour {
    /// <summary>
    /// Singleton, Prevent the null pointer
    /// </summary>
    static MenuTitleBar _menuTitleBar = null;

    /// <summary>
    /// The main title text
    /// </summary>
    public TextContent mainTitle;
    /// <summary>
    /// The secondary top-right, usually used for toggle
    /// </summary>
    public Button button;
    /// <summary>
    /// Button's description of backward
    /// </summary>
    public tk2dSprite buttonIcon;
    /// <summary>
    /// Button's title of backward
    /// </summary>
    public TextContent buttonTitle;
    /// <summary>
    /// Go top button
    /// </summary>
    public Button goTopButton;
    private bool _haveButton = false;
    /// <summary>
    /// Setter only: shows or hides the button, its icon and its label together.
    /// </summary>
    public bool haveButton {
        set {
            _haveButton = value;

            button.gameObject.SetActive(value);
            buttonIcon.gameObject.SetActive(value);
            buttonTitle.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Fills in title, action and icon before making the button visible.
    /// </summary>
    public void EnableButton(string title, ButtonType buttonType, System.Action action) {
        SetButtonTitle(title);
        SetButtonAction(action);
        SetButtonIcon(buttonType);
        haveButton = true;
    }

    public void SetButtonTitle(string title) {
        buttonTitle.Text = title;
    }

    public void SetButtonAction(System.Action action) {
        // Assigns onClick, so only the last action set is kept.
        button.onClick = (btn) => {
            if (btn.SendClick()) {
                action();

            }
        };
    }

    public enum ButtonType {
        /// <summary>
        /// Numbering starts at 1 (RESET 2, SWITCH 3); for values with no case, SetButtonIcon leaves
        /// the sprite unchanged.
        /// </summary>
        LIST = 1, RESET, SWITCH
    }


    public void SetButtonIcon(ButtonType buttonType) {
        switch (buttonType) {
            case ButtonType.LIST:
                buttonIcon.SetSprite("List");
                break;

            case ButtonType.RESET:
                buttonIcon.SetSprite("Reset");
                break;

            case ButtonType.SWITCH:
                buttonIcon.SetSprite("Switch");
                break;

        }
    }

    public void SetGoTopAction(System.Action action) {
        // Replaces the previous go-top handler, including the default from Awake.
        goTopButton.onClick = (btn) => {
            if (btn.SendClick()) {
                action();
            }
        };
    }

    public void Awake() {
        // Default go-top action until a view sets its own, as GridView.SetupTitleBar does.
        SetGoTopAction(() => {
            CityMap.GoTop();
        });
    }

    public void Setup(string title) {
        // Recorded before the null check, so a bar without mainTitle is still the stored one.
        _menuTitleBar = this;

        if (mainTitle == null)
            return;

        SetTitle(title);

        // Prevent the change scene speed too fast
        // Usually happens in search function
        mainTitle.transform.position = new Vector3(mainTitle.transform.position.x,mainTitle.transform.position.y,0);
        mainTitle.GetComponent<TweenAlpha>().Play();
    }

    /// <summary>
    /// Drops the title 10 units and plays the tween with false, then after 1 s FadeBack raises it
    /// again and plays it forward.
    /// </summary>
    public void Setup_WithFade(string title)
    {
        mainTitle.transform.position = new Vector3(mainTitle.transform.position.x, mainTitle.transform.position.y - 10, 0);
        SetTitle(title);
        mainTitle.GetComponent<TweenAlpha>().Play(false);

        // Invoke finds FadeBack by name, so renaming that method stops the callback.
        Invoke("FadeBack",1F);
    }

    private void FadeBack()
    {
        mainTitle.transform.position = new Vector3(mainTitle.transform.position.x, mainTitle.transform.position.y + 10, 0);
        mainTitle.GetComponent<TweenAlpha>().Play();
    }

    /// <summary>
    /// Reparents the bar and zeroes its local x and y, keeping z; no fade is played and the static
    /// instance is not set.
    /// </summary>
    public void Setup(string title, Transform parent) {
        SetTitle(title);

        transform.parent = parent;
        transform.localPosition = new Vector3(0, 0, transform.localPosition.z);
    }

    private void SetTitle(string title) {
        mainTitle.Text = title;
    }

    //=================================
    //For tutorial's force pop out
    //==================================
    public void ForceIn() {
        // Both force methods call the title's TweenAlpha directly.
        mainTitle.GetComponent<TweenAlpha>().ForceIn();
    }
    
    public void ForceOut() {
        mainTitle.GetComponent<TweenAlpha>().ForceOut();
    }
}
