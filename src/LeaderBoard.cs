/*
 * A scrolling list view of the friends' ranking. Setup resets its state, sets the default sort to
 * floor, calls SendStaminaToPlayerWithUID with uid 0 and no callbacks, starts the list at the
 * stored scroll position, and listens for the presenter notification. SetList builds one header
 * row with the player count and the player's own position, then one row per user in tData, each
 * tied to a ScrollMenu that routes taps to onItemTapped. A tap on another player's row builds a
 * profile ViewData from that user and from the current view's flags before the base tap handling
 * runs. Going back and refreshing both fetch the ranking again first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameJSON;
using VIEW_DATA = CONST.VIEW_DATA;

public partial class LeaderBoard: ListView, MH.IMNotificationObserver {
	private int sendBalance;
	private MenuTitleBarSize _size;
	private ListViewAdapter adapter;
	private LeaderBoardDataGroup tData;

	/// <summary>
	/// Filled by SetList. OnDestroy destroys each row and the profile texture it downloaded.
	/// </summary>
	private List<GameObject> _itemList;

	static LeaderBoard instance;

	private List<SortType> _availableSortType;

	/// <summary>
	/// Static, so the scroll position is shared by every LeaderBoard instance until
	/// ResetStoredPosition puts it back at the top.
	/// </summary>
	private static float _storedPosition = 0f;

	public static void ResetStoredPosition() {
		_storedPosition = 0f;
	}

	/// <summary>
	/// A Texture2D is not freed along with its GameObject, so each row's profile picture is
	/// destroyed explicitly. Null rows are skipped.
	/// </summary>
	public void OnDestroy() {
		if (this._itemList == null)
		{
			return;
		}
		for (int i = 0; i < this._itemList.Count; i++)
		{
			if (this._itemList[i] != null)
			{
				LeaderBoardItem leaderBoardItem = this._itemList[i].gameObject.GetComponent<LeaderBoardItem>();
				if (leaderBoardItem != null && leaderBoardItem.content != null && leaderBoardItem.content.user != null && leaderBoardItem.content.user.profilePicTexture)
				{
					GameObject.Destroy(leaderBoardItem.content.user.profilePicTexture);
				}
				GameObject.Destroy(this._itemList[i]);
			}
		}
	}

	public override void Setup(View.ViewData data = null)
	{
		// Input.multiTouchEnabled is an app-wide setting, not one scoped to this view.
		Input.multiTouchEnabled = false;

		base.Setup(data);

		soundManager.Instance.sfxPlay("Default_In");

		LeaderBoard.instance = this;
		this._itemList = new List<GameObject>();

		this._availableSortType = new List<SortType>();
		this._availableSortType.Add(SortType.SortType_None);
		this._availableSortType.Add(SortType.SortType_SortByFloor);
		this._availableSortType.Add(SortType.SortType_SortByRound);
		this._availableSortType.Add(SortType.SortType_SortByAtk);

		this._sortType = SortType.SortType_SortByFloor;

		// With no callbacks, the answer only updates RankingManager's send balance and records.
		RankingManager.instance.SendStaminaToPlayerWithUID(0, null, null);

		base.InitList(LeaderBoard._storedPosition, "");

		MH.NotificationService.ReceiveNotification(this, MH.MNotificationIndex.ReceiveByGamePresenter);
	}

	public void DownloadFinish(string filePath)
	{
		this.adapter.NotifyDataSetChanged();
	}

	private void UpdateList()
	{
		RankingManager.instance.RefreshRankingList(delegate
		{
			this._RefreshList();
		}, null);
	}

	private void SetList()
	{
		this._itemList.Clear();

		if (this.tData != null)
		{
			// When no user is the player, Find returns null and IndexOf(null) gives −1, which
			// Content turns into position 0. If the player is third, the index is 2 and the
			// position shown is 3.
			LeaderBoardItem.Content headerContent = new LeaderBoardItem.Content(this.tData.users.Count, this.tData.users.IndexOf(this.tData.users.Find((LeaderBoardData data) => data.isSelf)), new Action(this.UpdateList));
			// The header is added first, so _itemList[0] is always the header row.
			this._itemList.Add(NGUITools.AddChild(this.rowsPrefab, this.itemPrefab));
			this._itemList[this._itemList.Count - 1].GetComponent<LeaderBoardItem>().content = headerContent;
			ScrollMenu.ScrollMenu headerMenu = new ScrollMenu.ScrollMenu(headerContent, base.onItemTapped);
			this._itemList[this._itemList.Count - 1].GetComponent<ScrollMenuOption>().setMenuOption(headerMenu);

			foreach (LeaderBoardData user in this.tData.users)
			{
				LeaderBoardItem.Content userContent = new LeaderBoardItem.Content(user, null);
				this._itemList.Add(NGUITools.AddChild(this.rowsPrefab, this.itemPrefab));
				this._itemList[this._itemList.Count - 1].GetComponent<LeaderBoardItem>().content = userContent;
				ScrollMenu.ScrollMenu userMenu = new ScrollMenu.ScrollMenu(userContent, base.onItemTapped);
				this._itemList[this._itemList.Count - 1].GetComponent<ScrollMenuOption>().setMenuOption(userMenu);
			}
		}
	}

	public override void OnEnterDidFinish() {
		this._size.transform.parent.GetComponent<TransitionCanvasFade>().SetAspectFit_Height();
	}

	public override void OnExitDidFinish() {
		base.OnExitDidFinish();

		// The sort choice is stored when the view has finished exiting.
		if (this._sort != null) {
			this._sort.storeSortType();
		}
	}

	public override void BackPressed() {
		// The view leaves only after the ranking refresh succeeds.
		RankingManager.instance.RefreshRankingList(delegate
		{
			this.goBack();
		}, null);
	}

	public override void OnItemTapped(object data, ScrollMenuOption listOption) {
		// The tap is handled only when the screen data already holds a ViewData under
		// MONSTER_PROFILE_DATA; otherwise it is ignored.
		View.ViewData item = base.GetScreenData().getItem(CONST.VIEW_DATA.MONSTER_PROFILE_DATA);

		if (item != null && item is ViewData) {
			this._OnItemTapped(data, listOption);
		}
	}
	 
	public void HandleNotification(MH.MNotificationIndex notificationID, object sender, object userInfo)
	{
		switch (notificationID)
		{
		default:
			break;
		case MH.MNotificationIndex.ReceiveByGamePresenter:
			if (this._itemList != null)
			{
				Texture2D texture2D = Resources.Load("Design/BossArena/Monster_01_Animation") as Texture2D;
				foreach (GameObject row in this._itemList)
				{
					ScrollMenuOption option = row.GetComponent<ScrollMenuOption>();
					if (option != null)
					{
						if (!((LeaderBoardItem.Content)option.getData()).isHeader)
						{
							if (((LeaderBoardItem.Content)option.getData()).user.monsterLevel <= 0)
							{
								foreach (tk2dSpriteCollectionData collectionData in SpriteUtility.tk2dMonsterCollectionData)
								{
								}
							}
						}
					}
				}
			}
			break;
		}
	}

	private void _RenewAdapter()
	{
		base._RenewAdapter();
		this._RefreshList();
	}

	/// <summary>
	/// Write-only; the value is forwarded only when a sort control exists.
	/// </summary>
	private SortType _sortType
	{
		set
		{
			if (this._sort != null)
			{
				this._sort.sortType = value;
			}
		}
	}

	private void _OnItemTapped(object data, ScrollMenuOption listOption)
	{
		if (data != null) {
			LeaderBoardItem.Content content = (LeaderBoardItem.Content)data;
			// Header rows and the player's own row do not open a profile.
			if (!content.isHeader && !content.user.isSelf) {
				// Assumes the current view is a ListView; any other view makes this cast
				// throw.
				ListView currentView = (ListView)GameState.getCurrentView();
				ViewData viewBaseData = currentView.getViewBaseData();
				ViewData profileData;
				profileData = ViewData.ShowD(MonsterInfoData.M_MODE.RANKING);
				// Copies the current view's five flags, defaulting to false, so the profile screen
				// keeps them.
				profileData.set(VIEW_DATA._BOOL__1, currentView.getBooleanData(VIEW_DATA._BOOL__1, false));
				profileData.set(VIEW_DATA._BOOL__2, currentView.getBooleanData(VIEW_DATA._BOOL__2, false));
				profileData.set(VIEW_DATA._BOOL__3, currentView.getBooleanData(VIEW_DATA._BOOL__3, false));
				profileData.set(VIEW_DATA._BOOL__4, currentView.getBooleanData(VIEW_DATA._BOOL__4, false));
				profileData.set(VIEW_DATA._BOOL__5, currentView.getBooleanData(VIEW_DATA._BOOL__5, false));
				profileData.set(VIEW_DATA._INT___3, content.user.UID);
				profileData.set(VIEW_DATA._LONG__1, content.user.mainIconId);
				profileData.set(VIEW_DATA._LONG__2, content.user.level);
				profileData.set(VIEW_DATA._LONG__3, content.user.maxAtt);
				profileData.set(VIEW_DATA._LONG__4, content.user.stage);
				profileData.set(VIEW_DATA._LONG__5, content.user.stageLevel);
				profileData.set(VIEW_DATA._LONG__6, 0);
				profileData.set(VIEW_DATA._STRING_3, currentView.getStringData(VIEW_DATA._STRING_3, string.Empty));
				profileData.set(VIEW_DATA._STRING_4, currentView.getStringData(VIEW_DATA._STRING_4, string.Empty));
				profileData.set(VIEW_DATA._STRING_5, content.user.userName);
				profileData.set(VIEW_DATA._STRING_6, content.user.floorName);
				profileData.set(VIEW_DATA._STRING_7, content.user.floorDescription);
				profileData.set(VIEW_DATA._BYTE_2, content.user.profileCollectionData);
				profileData.set(VIEW_DATA._TEXTURE_2D__1, content.user.profilePicTexture);
				profileData.set(VIEW_DATA._TEXTURE_2D__2, null);
				if (content.user.teamIds != null)
				{
					for (int i = 0; i < content.user.teamIds.Length; i++)
					{
						// Team ids go to consecutive keys: three ids fill _STRING_8, _STRING_8 + 1
						// and _STRING_8 + 2.
						profileData.set(VIEW_DATA._STRING_8 + i, content.user.teamIds[i]);
					}
				}
				viewBaseData.set(VIEW_DATA.MONSTER_PROFILE_DATA, profileData);
				// The static mode is set before the base handling, which runs with the profile
				// data already stored.
				MonsterInfoData.testOpType = MonsterInfoData.OpType.MONSTER_INFO_DATA_MODE_RANKING;
				base._OnItemTapped(data, listOption);
			}
		}
	}

	/// <summary>
	/// Only for a uid present in the ranking: clicks are disabled and the player's open id and uid
	/// are stored globally before the query. The failure callback turns clicks back to Normal; on
	/// success, QueryUserInfo2 continues with the stored open id.
	/// </summary>
	public void _Chat(Helper helper)
	{
		ControllerManager.Instance.loadStoreTopScreen(false);
		// A negative helper uid becomes a large uint and matches no record.
		TCRankingRecord dataById = RankingManager.instance.GetDataById((uint)helper.uid);
		if (dataById == null)
		{
			return;
		}
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Disable;
		Global.gTempOpenIDForMonsterProfile = dataById.platformOpenID;
		Global.gTempIDForMonsterProfile = dataById.uid;
		EventActionManager.QueryUserInfo1(dataById.platformOpenID, delegate(U8SFSObject u8sfsObject, int respondCode)
		{
			EventActionManager.QueryUserInfo2(Global.gTempOpenIDForMonsterProfile);
		}, delegate(int retcode)
		{
			ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Normal;
		});
	}

	/// <summary>
	/// Only for a uid present in the ranking: clicks are disabled and the platform friend list is
	/// requested again.
	/// </summary>
	private void _RemoveFriend(Helper helper)
	{
		ControllerManager.Instance.loadStoreTopScreen(false);
		TCRankingRecord dataById = RankingManager.instance.GetDataById((uint)helper.uid);
		if (dataById == null)
		{
			return;
		}
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Disable;
		FriendManager.instance.RequestFriendList(true);
	}
}
