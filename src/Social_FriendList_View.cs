/*
 * Shows the player's friends as helper rows in a chosen order and lets the player remove one. The
 * order is kept in the static _currentSortType, so it survives leaving the view. The right button
 * steps it through _availableSortType, and the _sortType setter stores it, renames the button and
 * rebuilds the rows through _RenewAdapter.
 */
using UnityEngine;
using System.Collections.Generic;
using MH;


public class Social_FriendList_View : ListView, IMNotificationObserver
{
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    private List<SortType> _availableSortType;
    private MenuTitleBarSize _size;

    /// <summary>
    /// The friends' order, kept between visits.
    /// </summary>
    private static SortType _currentSortType = SortType.LEVEL;

    private SortType _sortType
    {
        set
        {
            _currentSortType = value;
            _rightBtnName = value.ToString();
            _RefreshList();
        }
    }

    public void OnDestroy()
    {
        
    }

    /// <summary>
    /// The friends with their helper cards, in the order chosen last; the right menu button
    /// changes the order.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        _availableSortType = new List<SortType> { SortType.LEVEL, SortType.LAST_ONLINE, SortType.ATTRIBUTE };
        haveRightButton = true;
        _rightBtnName = _currentSortType.ToString();
        InitList(_storedPosition, "");
        listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionHelper;
        FriendManager.instance.RequestFriendList(false);
        _RenewAdapter();
    }
    
    public override void SetupTitleBar()
    {
        base.SetupTitleBar();
        ViewController.Instance.onRightPressed = () => {
            // Steps to the next order and wraps around: LEVEL (index 0) goes to LAST_ONLINE, then
            // ATTRIBUTE, then (2 + 1) % 3 = 0, which is LEVEL again.
            _sortType = _availableSortType[(_availableSortType.IndexOf(_currentSortType) + 1) % _availableSortType.Count];
        };
    }

    public override void BackPressed()
    {
        base.BackPressed();
    }

    /// <summary>
    /// A tap on a friend asks whether to remove them.
    /// </summary>
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        Helper helper = ((ScrollMenuOptionHelper.Content)data).helper;
        DialogBuilder db = new DialogBuilder(helper.friendAlias, "Remove " + helper.friendAlias + " from your friends?");
        db.AddButton("Remove", () => _RemoveFriend(helper));
        db.AddButton("Cancel");
        db.Show();
    }

    public void _Chat(Helper helper)
    {
        
    }

    private void _RemoveFriend(Helper helper)
    {
        // On success the rows are rebuilt from ServerCom.user.friends as it stands when the reply
        // arrives; a failure has no handler.
        ServerCom.Call("removeFriend", new Dictionary<string, string> { { "uid", helper.uid.ToString() } }, json => _RefreshList(), null);
    }
    
    /// <summary>
    /// Declared without override, so it runs only where this class calls it by name; it rebuilds
    /// the rows before the base list draws them.
    /// </summary>
    protected void _RefreshList()
    {
        _RenewAdapter();
        base._RefreshList();
    }       
    private ListViewAdapter adapter;

    /// <summary>
    /// The rows of the friends in the chosen order: by level or by last play, highest first, or by
    /// attribute.
    /// </summary>
    private void _RenewAdapter()
    {
        // This sorts ServerCom.user.friends itself, not a copy, so the player's list keeps this
        // order. For example, levels 30, 12, 45 become 45, 30, 12.
        List<Helper> friends = ServerCom.user.friends;
        if (_currentSortType == SortType.LEVEL)
            friends.Sort((a, b) => b.level.CompareTo(a.level));
        else if (_currentSortType == SortType.LAST_ONLINE)
            friends.Sort((a, b) => b.lastlogin.CompareTo(a.lastlogin));
        else
            friends.Sort((a, b) => a.attribute.CompareTo(b.attribute));
        // Each row also carries the current sort type, which is handed to the helper row with the
        // friend.
        storedItemList = friends.ConvertAll<object>(friend => new ScrollMenuOptionHelper.Content(friend, _currentSortType, ScrollMenuOptionHelper.Content.Type.FRIEND));
	}

    public override void OnExitDidFinish()
    {
        base.OnExitDidFinish();
    }

    #region IMNotificationObserver implementation
    public void HandleNotification(MNotificationIndex notificationID, object sender, object userInfo)
    {
        
    }
    #endregion
}
