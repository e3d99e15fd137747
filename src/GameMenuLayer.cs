using System;
using UnityEngine;

/// <summary>
/// The layer the diamond menu opens on, over the game: its overlay dims what is under it while the
/// menu is up, and a purchase made there runs what waited for the diamonds.
/// </summary>
public class GameMenuLayer : MonoBehaviour
{
    Action _hideAction = null;
    Action _afterDiamondAction = null;

    public tk2dSprite overlay_Sprite;
    bool _available;

    static GameMenuLayer _instance;

    public GameMenuLayer()
    {
    }

    public void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Opens the diamond menu on the layer; hideAction runs when the layer hides.
    /// </summary>
    public static void Show(Action hideAction)
    {
        // Instantiating the prefab runs its Awake when the prefab is active, which sets _instance
        // before the next line.
        if (_instance == null)
            Instantiate(Resources.Load<GameObject>("GameMenuLayer"));
        _instance._Show(hideAction);
    }

    public static void Hide()
    {
        if (_instance != null)
            _instance._Hide();
    }

    /// <summary>
    /// The store's answer comes through the payment: a purchase, or a failure or leaving the menu.
    /// </summary>
    void _Show(Action hideAction)
    {
        _hideAction = hideAction;
        _EnableOverlay(() => Payment.Pay(ViewIndex.OVERLAY_GAMEPLAY_DIAMOND_MENU, () => AfterDiamond(true), _PurchaseCancel));
    }

    void _Hide()
    {
        // Hiding twice runs hideAction once, because the first call clears _available.
        if (!_available)
            return;
        _DisableOverlay(() => {
            // Taken and cleared before it runs, so a hideAction that calls Show again keeps its
            // new action.
            Action hideAction = _hideAction;
            _hideAction = null;
            if (hideAction != null)
                hideAction();
        });
    }

    void _EnableOverlay(Action onComplete = null)
    {
        // Set before the overlay shows and the payment opens, so a Hide from inside them still
        // takes effect.
        _available = true;
        overlay_Sprite.gameObject.SetActive(true);
        if (onComplete != null)
            onComplete();
    }

    void _DisableOverlay(Action onComplete = null)
    {
        _available = false;
        overlay_Sprite.gameObject.SetActive(false);
        if (onComplete != null)
            onComplete();
    }

    /// <summary>
    /// Says the diamonds are too few and opens the diamond menu; action runs after a purchase.
    /// </summary>
    public static void PromptDiamond(Action action)
    {
        PresetDialog.Create.User_Not_Enough_Diamond(() => {
            Show(null);
            // Stored after Show returns, so only a purchase answer that arrives later finds it.
            _instance._afterDiamondAction = action;
        });
    }

    /// <summary>
    /// Hides the layer; after a purchase, what waited for the diamonds runs.
    /// </summary>
    public static void AfterDiamond(bool isPurchaseCompleted)
    {
        // Taken and cleared first, so the action runs at most once and a cancel drops it. Needs a
        // layer to exist.
        Action afterDiamondAction = _instance._afterDiamondAction;
        _instance._afterDiamondAction = null;
        Hide();
        if (isPurchaseCompleted && afterDiamondAction != null)
            afterDiamondAction();
    }

    private static void _PurchaseFail(string errorMessage)
    {
    }

    private static void _PurchaseCancel()
    {
        AfterDiamond(false);
    }

    private static void _DummyPurchase()
    {
    }

    void _DummyPurchaseAfterDiamond()
    {
    }

    private static void _DummyFailed()
    {
    }
}
