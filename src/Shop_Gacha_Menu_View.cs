/*
 * Lists the draws the server offers and runs one when its row is tapped. Setup fetches the offer
 * into _draws, and _RefreshList turns each entry into a row. _RefreshList also keeps the material
 * entry in _specialDraw, which the material dialog reads, so a refresh must have run before that
 * dialog opens. Each tap checks what the player holds against the cost. _Draw then sends the draw
 * and passes the drawn cards to the result view as a list of CardStore in object0, the form
 * Shop_DrawCardsResult_View casts back.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class Shop_Gacha_Menu_View : ListView
{
    public static ScrollMessage scrollMessage;
    /// <summary>
    /// Scroll position InitList opens the list at. It is static, so every instance shares it, and
    /// ResetStoredPosition puts it back to 0.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    /// <summary>
    /// The draws on offer, from the server: each draw's key names what it costs ("diamond",
    /// "friendPoint", or the material's item id), its cost and its coins; the material draw is the
    /// special one.
    /// </summary>
    JsonData _draws;
    JsonData _specialDraw;

    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionBasic;
        InitList(_storedPosition, "Lucky Draw");
        // The reply only sets _draws: this call does not refresh the list, and a failure has no
        // handler here.
        ServerCom.Call("shop", new Dictionary<string, string>(), json => _draws = json["draws"], null);
    }

    private void _SpecialLuckyDrawFlow(string materialDrawKey, int materialDrawConsume, int materialDrawCoin)    
    {
        int held;
        // TryGetValue leaves held at 0 when the player has no entry for the item, so that player
        // is refused unless the cost is 0. For example, a cost of 5 with 3 held, or 100 coins
        // needed with 80 held, shows the message.
        ServerCom.user.items.TryGetValue(materialDrawKey, out held);
        if (held < materialDrawConsume || ServerCom.user.coin < materialDrawCoin)
        {
            PresetDialog.Create.ShowCustomStageMessage("You do not have enough materials or coins.", null);
            return;
        }
        _Draw(materialDrawKey, 1, ViewIndex.SHOP_DRAWCARDS_RESULT);
    }

    private void _SpecialLuckyDrawDialog()
    {
        string key = (string)_specialDraw["key"];
        int consume = (int)_specialDraw["cost"], coin = (int)_specialDraw["coin"];
        DialogBuilder db = new DialogBuilder("Material Draw", "Draw a card for " + consume + " of item " + key + " and " + coin + " coins?");
        db.AddButton("Draw", () => _SpecialLuckyDrawFlow(key, consume, coin));
        db.AddButton("Cancel");
        db.Show();
    }

    private void _DiamondLuckDraw(int quantity = 1)
    {
        // The check is price times quantity: a cost of 50 for one draw needs 50 diamonds. With
        // fewer, the diamond purchase is offered, and afterwards this method runs again with the
        // same quantity.
        if (ServerCom.user.diamond < _Cost("diamond") * quantity)
        {
            GameMenuLayer.PromptDiamond(() => _DiamondLuckDraw(quantity));
            return;
        }
        _DrawCard(quantity);
    }

    public void FriendPointLuckyDraw(int quantity)
    {
        // Same check in friend points: at 200 a card, ten cards need 2000. The result goes to the
        // friend draw view, not the card result view.
        if (ServerCom.user.friendPoint < _Cost("friendPoint") * quantity)
        {
            PresetDialog.Create.ShowCustomStageMessage("You do not have enough friend points.", null);
            return;
        }
        _Draw("friendPoint", quantity, ViewIndex.DRAWCARD_FRIEND_DRAW);
    }

    public override void OnEnterDidFinish()
    {
        base.OnEnterDidFinish();
    }

    /// <summary>
    /// One row a draw, with its price and what the player holds of it.
    /// </summary>
    protected override void _RefreshList()
    {
        User user = ServerCom.user;
        storedItemList.Clear();
        foreach (JsonData draw in _draws)
        {
            switch ((string)draw["key"])
            {
                case "diamond":
                    // The row's icon index doubles as its id: OnItemTapped casts it back to
                    // IconType to choose the action, so each kind of draw needs its own icon type.
                    storedItemList.Add(new ScrollMenuOptionBasic.Content("Diamond Draw: " + draw["cost"] + " diamonds (" + user.diamond + " held)", (int)MenuIcon.IconType.LUCKYDRAW_DIAMOND));
                    break;
                case "friendPoint":
                    storedItemList.Add(new ScrollMenuOptionBasic.Content("Friend Point Draw: " + draw["cost"] + " points (" + user.friendPoint + " held)", (int)MenuIcon.IconType.LUCKYDRAW_FRIEND));
                    break;
                default:
                    // Any key other than the two named ones is treated as a material item id. If
                    // several appear, the last one stays in _specialDraw; until one appears,
                    // _specialDraw is null.
                    _specialDraw = draw;
                    storedItemList.Add(new ScrollMenuOptionBasic.Content("Material Draw: " + draw["cost"] + " x item " + draw["key"] + " and " + draw["coin"] + " coins", (int)MenuIcon.IconType.MAGIC_DRAW));
                    break;
            }
        }
        base._RefreshList();
    }

    int _Cost(string key)
    {
        // Linear search by key where the first match wins. A missing key gives 0, which lets any
        // balance pass the cost checks.
        foreach (JsonData draw in _draws)
            if ((string)draw["key"] == key)
                return (int)draw["cost"];
        return 0;
    }

    /// <summary>
    /// The server draws the cards; the view shows them, and the result view after it.
    /// </summary>
    private void _Draw(string key, int quantity, ViewIndex view)
    {
        Dictionary<string, string> fields = new Dictionary<string, string> { { "key", key }, { "quantity", quantity.ToString() } };
        // Each entry in the reply's drawn list gives a cardId and an isNew flag. The card is
        // looked up in the player's inventory by that id, so the inventory must already hold the
        // drawn cards when this callback runs.
        ServerCom.Call("draw", fields, json => {
            List<Shop_DrawCardsResult_View.CardStore> cardStores = new List<Shop_DrawCardsResult_View.CardStore>();
            foreach (JsonData drawn in json["drawn"])
                cardStores.Add(new Shop_DrawCardsResult_View.CardStore(ServerCom.user.inventory.cards[(int)drawn["cardId"]], (bool)drawn["isNew"]));
            ViewController.SwitchView(view, new View.ViewData(cardStores));
        }, message => PresetDialog.Create.ShowCustomStageMessage(message, null));
    }

    private void _CalculateMessageCamera()
    {
        
    }

    public override void BackPressed()
    {
        base.BackPressed();
    }
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        switch ((MenuIcon.IconType)((ScrollMenuOptionBasic.Content)data).iconIndex)
        {
            case MenuIcon.IconType.LUCKYDRAW_DIAMOND:
                _DiamondLuckDraw();
                break;
            case MenuIcon.IconType.LUCKYDRAW_FRIEND:
                _FriendPointLuckyDraw();
                break;
            case MenuIcon.IconType.MAGIC_DRAW:
                _SpecialLuckyDrawDialog();
                break;
        }
    }

    public override void SetupTutorial()
    {
        base.SetupTutorial();
    }

    #region FriendPointDraw
    /// <summary>
    /// The friend draw's options, one card or ten: the one chosen is drawn.
    /// </summary>
    public void _FriendPointLuckyDraw()
    {
        // The option click handlers and the Draw button all capture quantity, so the option
        // clicked last before Draw is the one sent. It starts at 1 to match the single option
        // being preselected.
        int cost = _Cost("friendPoint"), quantity = 1;
        LuckyDrawFriendOption single = _FriendOption(MenuIcon.IconType.LUCKYDRAW_FRIEND_SINGLE, "1 card", cost + " friend points");
        // The ten-card price is shown as ten single prices, so 200 becomes 2000;
        // FriendPointLuckyDraw checks the same product.
        LuckyDrawFriendOption multi = _FriendOption(MenuIcon.IconType.LUCKYDRAW_FRIEND_MUILT, "10 cards", cost * 10 + " friend points");
        single.selected = true;
        multi.selected = false;
        single.onClick = button => {
            quantity = 1;
            single.selected = true;
            multi.selected = false;
        };
        multi.onClick = button => {
            quantity = 10;
            single.selected = false;
            multi.selected = true;
        };
        DialogBuilder db = new DialogBuilder("Friend Point Draw", "You have " + ServerCom.user.friendPoint + " friend points.");
        db.AddSubView(single.gameObject);
        db.AddSubView(multi.gameObject);
        db.AddButton("Draw", () => FriendPointLuckyDraw(quantity));
        db.AddButton("Cancel");
        db.Show();
    }

    /// <summary>
    /// A friend draw option, its button a radio button, named after its icon.
    /// </summary>
    LuckyDrawFriendOption _FriendOption(MenuIcon.IconType iconType, string title, string message)
    {
        LuckyDrawFriendOption option = null;
        ResourcesManager.PrefabLoader loader = ResourcesManager.PrefabLoader.getInstance();
        // option is used right after both calls, so each load must hand over its object before
        // createPrefab returns.
        loader.createPrefab(ResourcesManager.PrefabLoader.ID.LuckyDrawFriendOption_Prefab, go => option = go.GetComponent<LuckyDrawFriendOption>(), null, false);
        loader.createPrefab(ResourcesManager.PrefabLoader.ID.RadioButton_Prefab, go => option.buttonContainer = go.transform, null, false);
        // The radio button goes under the option so it moves with it. The option's name becomes
        // the icon type's name, such as LUCKYDRAW_FRIEND_SINGLE.
        option.buttonContainer.parent = option.transform;
        option.name = iconType.ToString();
        option.Init(iconType, title, message);
        return option;
    }
    #endregion

    private void _DrawCard(int quantity = 1)
    {
        _Draw("diamond", quantity, ViewIndex.SHOP_DRAWCARDS_RESULT);
    }
}
