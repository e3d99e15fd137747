using UnityEngine;


public class Social_Menu_View : ListView
{
    /// <summary>
    /// Static scroll position, reset to zero by ResetStoredPosition.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    /// <summary>
    /// The social section's rows: friends, requests, adding a friend by ID, rewards, the friends'
    /// ranking and the gift inbox, with badges for what is new; the platform's friends are asked
    /// for on the way.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        base.InitList(_storedPosition, "");
        FriendManager.instance.RequestFriendList();

        User user = ServerCom.user;
        ViewData ranking = new ViewData();
        ranking.set(CONST.VIEW_DATA.MONSTER_PROFILE_DATA, ViewData.ShowD(MonsterInfoData.M_MODE.RANKING));
        ListViewAdapter adapter = new ListViewAdapter();
        adapter.Add(new ScrollMenuOptionBasic.Content("Friends", (int)MenuIcon.IconType.FRIEND_LIST, false, user.newFriend), () => ViewController.SwitchView(ViewIndex.SOCIAL_FRIENDLIST));
        adapter.Add(new ScrollMenuOptionBasic.Content("Friend requests", (int)MenuIcon.IconType.FRIEND_CONFIRM, false, user.friendRequests.Count), () => ViewController.SwitchView(ViewIndex.SOCIAL_FRIENDCONFIRM));
        adapter.Add(new ScrollMenuOptionBasic.Content("Add a friend by ID", (int)MenuIcon.IconType.FRIEND_SEARCH), () => ViewController.SwitchView(ViewIndex.SOCIAL_ID));
        adapter.Add(new ScrollMenuOptionBasic.Content("Rewards", (int)MenuIcon.IconType.REWARD, false, user.newReward), () => ViewController.SwitchView(ViewIndex.SOCIAL_REWARD));
        adapter.Add(new ScrollMenuOptionBasic.Content("Ranking", (int)MenuIcon.IconType.FRIEND_RANKING), () => ViewController.SwitchView(ViewIndex.LEADER_BOARD, ranking));
        adapter.Add(new ScrollMenuOptionBasic.Content("Gifts", (int)MenuIcon.IconType.REWARD_STAMINA), () => ViewController.SwitchView(ViewIndex.LEADER_BOARD_INBOX));
        itemPrefab = Core.instance.importGlobalPrefab.ScrollMenuOptionBasic;
        base._SetupList(adapter);
    }

    public override void BackPressed()
    {
        base.BackPressed();
    }

    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        
    }
}
