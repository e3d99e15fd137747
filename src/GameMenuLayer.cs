using System;
using UnityEngine;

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
    }

    public static void Show(Action hideAction)
    {
    }

    public static void Hide()
    {
    }

    void _Show(Action hideAction)
    {
    }

    void _Hide()
    {
    }

    void _EnableOverlay(Action onComplete = null)
    {
    }

    void _DisableOverlay(Action onComplete = null)
    {

    }

    public static void PromptDiamond(Action action)
    {
    }

    public static void AfterDiamond(bool isPurchaseCompleted)
    {
    }

    private static void _PurchaseFail(string errorMessage)
    {
    }

    private static void _PurchaseCancel()
    {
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
