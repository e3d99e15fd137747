using UnityEngine;

public class MenuTitleBarBackButton : Button {
    public MenuTitleBarBackButton() {
        // Set default
        onClickActions_.Add(new ActionManager.Action(() => {
            var top = ActionManager.I.PopUntil((action) => action.actionType != ActionType.PERFORM_ABOVE);

            if (!top.enough) {
            } else {
                if (OptionConfig.checkBlockBackButton == false || StackManager.I.Current.canBlockBackButton.Default(true)) {
                    top.action.PerformAction();
                }

            }
        }));

        AddBreadCrumbMethodToTapAction();
    }

    private static System.Action onEscape = () => {
        try {
            Native.Input.BackPressed();
        } catch (System.Exception ex) {
#if DEBUG_MODE
            Debug.LogError(ex);
#endif
        }
    };

    public void Awake() {
        _OnTapActions.Add(() =>
        {
            onEscape();
        });
    }

    public void Setup() {
        backgroundSprite = transform.Find("BackGround").GetComponent<SpriteCollection>();
        TextContent tc = transform.Find("TitleText").GetComponent<TextContent>();
        isProxy = false;

        tc.Text = GameConfig.Get<TextConfig.TextLocalize>("BACK").Replace(LocalizeConfig.ConvertHotKeyToGameFont(Native.SystemInformation.IsLowEndDevice ? LocalizeConfig.LOW_CONFIG_BACK_KEY : LocalizeConfig.B_KEY));

        gameObject.SetActive(false);
    }
}
