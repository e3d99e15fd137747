/*
 * Builds the social menu's rows and opens the matching view when one is tapped. Setup clears and
 * refills storedItemList each time it runs, so the rows do not pile up. It gives three rows a
 * badge count taken from the user's figures. OnItemTapped reads back each row's icon type to
 * choose the view.
 */
using UnityEngine;


public class Social_Menu_View : ListView
{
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
        // Called through base, so the list is set up before the rows are filled in.
        base.InitList(_storedPosition, "");
        FriendManager.instance.RequestFriendList();

        User user = ServerCom.user;
        storedItemList.Clear();
        // The fourth argument is the badge count: new friends here, then pending requests and new
        // rewards below. Rows built without it pass no count.
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Friends", (int)MenuIcon.IconType.FRIEND_LIST, false, user.newFriend));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Friend requests", (int)MenuIcon.IconType.FRIEND_CONFIRM, false, user.friendRequests.Count));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Add a friend by ID", (int)MenuIcon.IconType.FRIEND_SEARCH));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Rewards", (int)MenuIcon.IconType.REWARD, false, user.newReward));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Ranking", (int)MenuIcon.IconType.FRIEND_RANKING));
        storedItemList.Add(new ScrollMenuOptionBasic.Content("Gifts", (int)MenuIcon.IconType.REWARD_STAMINA));
        listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionBasic;
    }

    public override void BackPressed()
    {
        base.BackPressed();
    }

    /// <summary>
    /// A row opens its view; the ranking opens with the data of its players' profiles.
    /// </summary>
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        switch ((MenuIcon.IconType)((ScrollMenuOptionBasic.Content)data).iconIndex)
        {
            case MenuIcon.IconType.FRIEND_LIST:
                ViewController.SwitchView(ViewIndex.SOCIAL_FRIENDLIST);
                break;
            case MenuIcon.IconType.FRIEND_CONFIRM:
                ViewController.SwitchView(ViewIndex.SOCIAL_FRIENDCONFIRM);
                break;
            case MenuIcon.IconType.FRIEND_SEARCH:
                ViewController.SwitchView(ViewIndex.SOCIAL_ID);
                break;
            case MenuIcon.IconType.REWARD:
                ViewController.SwitchView(ViewIndex.SOCIAL_REWARD);
                break;
            case MenuIcon.IconType.FRIEND_RANKING:
                // The leaderboard gets a ViewData whose MONSTER_PROFILE_DATA entry is set to the
                // ranking mode; the other rows pass no view data.
                ViewData ranking = new ViewData();
                ranking.set(CONST.VIEW_DATA.MONSTER_PROFILE_DATA, ViewData.ShowD(MonsterInfoData.M_MODE.RANKING));
                ViewController.SwitchView(ViewIndex.LEADER_BOARD, ranking);
                break;
            default:
                // Any type not listed above lands here, including the Gifts row (REWARD_STAMINA).
                ViewController.SwitchView(ViewIndex.LEADER_BOARD_INBOX);
                break;
        }
    }
}
