/*
 * Lists the shop's offers with their prices and the player's current figures, and buys an offer
 * when its row is tapped. Setup fetches the whole price object into _offers, which _RefreshList
 * and _Buy read by offer name. The offer name is also the server call that buys it, and a
 * successful purchase rebuilds the rows so the figures shown change.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class Shop_Menu_View : ListView
{
    /// <summary>
    /// Scroll position the list opens at, shared by all instances; ResetStoredPosition sets it to
    /// 0.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    /// <summary>
    /// The shop's prices, from the server.
    /// </summary>
    JsonData _offers;

    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionBasic;
        InitList(_storedPosition, "Shop");
        // The whole reply is kept. Each offer is an object with a diamond price and, for the two
        // extensions, a slots count.
        ServerCom.Call("shop", new Dictionary<string, string>(), json => _offers = json, null);
    }

    public override void OnEnterDidFinish()
    {
        base.OnEnterDidFinish();
    }   

    public override void BackPressed()
    {
        base.BackPressed();
    }

    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        switch ((MenuIcon.IconType)((ScrollMenuOptionBasic.Content)data).iconIndex)
        {
            case MenuIcon.IconType.DIAMOND:
                GameMenuLayer.Show(null);
                break;
            case MenuIcon.IconType.STAMINA:
                _Stamina_Recovery();
                break;
            case MenuIcon.IconType.EXTEND_BOX:
                _Extend_Box();
                break;
            case MenuIcon.IconType.EXTEND_FRIEND_SLOT:
                _Extend_Friends();
                break;
            case MenuIcon.IconType.LUCKYDRAW:
                ViewController.SwitchView(ViewIndex.SHOP_GACHA_MENU);
                break;
        }
    }

    /// <summary>
    /// One row an offer, with its price and the player's figure it changes.
    /// </summary>
    protected override void _RefreshList()
    {
        User user = ServerCom.user;
        storedItemList.Clear();
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Buy Diamonds (" + user.diamond + " held)", (int)MenuIcon.IconType.DIAMOND));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Recover Stamina: " + _offers["recoverStamina"]["diamond"] + " diamond(s) (" + user.currentStamina + "/" + user.maxStamina + ")", (int)MenuIcon.IconType.STAMINA));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Extend Box: " + _offers["extendBox"]["diamond"] + " diamond(s), +" + _offers["extendBox"]["slots"] + " (" + user.inventoryCapacity + " slots)", (int)MenuIcon.IconType.EXTEND_BOX));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Extend Friends: " + _offers["extendFriend"]["diamond"] + " diamond(s), +" + _offers["extendFriend"]["slots"] + " (" + user.friendsCapacity + " slots)", (int)MenuIcon.IconType.EXTEND_FRIEND_SLOT));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Lucky Draw", (int)MenuIcon.IconType.LUCKYDRAW));
        base._RefreshList();
    }

    public override void SetupTutorial()
    {
        base.SetupTutorial();
    }

    private void _Stamina_Recovery()
    {
        // Full stamina is refused before any price check, so the diamond prompt does not appear in
        // that case.
        if (GameDynamicData.data.userInfo.StaminaIsFull())
        {
            PresetDialog.Create.ShowCustomStageMessage("Your stamina is full.", null);
            return;
        }
        // The method passes itself as the retry, so after diamonds are bought the full-stamina
        // check runs again.
        _Buy("recoverStamina", _Stamina_Recovery);
    }
   

    private void _Extend_Box()
    {
        _Buy("extendBox", _Extend_Box);
    }

    private void _Extend_Friends()
    {
        _Buy("extendFriend", _Extend_Friends);
    }   

    /// <summary>
    /// The server takes the offer's diamonds and changes the player's figures; with too few
    /// diamonds, the diamond purchase is offered, and the offer tried again after a purchase.
    /// </summary>
    private void _Buy(string offer, System.Action retry)
    {
        // For example, extendBox priced at 10 with 5 diamonds held opens the diamond purchase, and
        // retry runs after it; with 10 held, the call goes ahead.
        if (ServerCom.user.diamond < (int)_offers[offer]["diamond"])
        {
            GameMenuLayer.PromptDiamond(retry);
            return;
        }
        // offer names both the price entry and the server call. On success the rows are rebuilt
        // from the user's figures; on failure the server's message is shown.
        ServerCom.Call(offer, new Dictionary<string, string>(), json => _RefreshList(), message => PresetDialog.Create.ShowCustomStageMessage(message, null));
    }
}
