using System.Collections.Generic;
using UnityEngine;


public class Social_FriendConfirm_View : ListView
{
    /// <summary>
    /// Static scroll position shared by every instance of this view; reset puts it back at zero.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    private bool _lastRequest;

    /// <summary>
    /// The friend requests, each with the player's helper card; the left and right menu buttons
    /// reject and accept them all.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        haveLeftButton = true;
        haveRightButton = true;
        InitList(_storedPosition, "");
        listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionHelper;
        storedItemList = ServerCom.user.friendRequests.ConvertAll<object>(request => new ScrollMenuOptionHelper.Content(request, SortType.NONE, ScrollMenuOptionHelper.Content.Type.REQUEST));
    }

    public override void SetupTitleBar()
    {
        base.SetupTitleBar();
        _leftBtnName = "Reject all";
        _rightBtnName = "Accept all";
        ViewController.Instance.onLeftPressed = _RejectAll;
        ViewController.Instance.onRightPressed = _AcceptAll;
    }

    /// <summary>
    /// Accept and reject all act on every pending request at once.
    /// </summary>
    private void _AcceptAll()
    {
        foreach (Helper request in ServerCom.user.friendRequests.ToArray())
            _onAcceptRequest(request);
    }

    private void _RejectAll()
    {
        foreach (Helper request in ServerCom.user.friendRequests.ToArray())
            _onRejectRequest(request);
    }

    /// <summary>
    /// A tap on a request asks whether to accept or reject it.
    /// </summary>
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        Helper helper = ((ScrollMenuOptionHelper.Content)data).helper;
        DialogBuilder db = new DialogBuilder(helper.userName, helper.userName + " (Lv." + helper.level + ") asks to be your friend.");
        db.AddButton("Accept", () => _onAcceptRequest(helper));
        db.AddButton("Reject", () => _onRejectRequest(helper));
        db.AddButton("Cancel");
        db.Show();
    }

    private void _onAcceptRequest(Helper helper)
    {
        _Answer("acceptFriend", helper);
    }

    private void _onRejectRequest(Helper helper)
    {
        _Answer("rejectFriend", helper);
    }

    /// <summary>
    /// Answers the request; the list shows the requests left, and with none left the view goes
    /// back. A refusal (a full friend list) is shown.
    /// </summary>
    private void _Answer(string call, Helper helper)
    {
        _lastRequest = ServerCom.user.friendRequests.Count == 1;
        ServerCom.Call(call, new Dictionary<string, string> { { "uid", helper.uid.ToString() } }, json => {
            if (_lastRequest)
            {
                BackPressed();
                return;
            }
            Setup(null);
            _RefreshList();
        }, message => {
            DialogBuilder db = new DialogBuilder(helper.userName, message);
            db.AddButton("OK");
            db.Show();
        });
    }

    public override void BackPressed()
    {
        base.BackPressed();
    }

}
