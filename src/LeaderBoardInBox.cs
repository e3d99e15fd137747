/*
 * The gift inbox list view. On entering, it loads rows from GameRes.tencentInboxSet and shows a
 * one-button prompt; its OK refreshes the inbox from the server, rebuilds the contents and redraws
 * the list. SetList turns LeaderBoardInBoxDataManager's rows into contents: a header first, with
 * the remaining gift count and today's claim balance, then one entry per gift. Claim-all results
 * turn clicks back on and reset the buttons of uncollected rows; on success they also refresh and
 * redraw. A LuckyBoxGiftWarning colours every gift's time label red or white.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class LeaderBoardInBox : ListView, MH.IMNotificationObserver
{
	private ListViewAdapter adapter;

	private static LeaderBoardInBox instance;

	private LeaderBoardInBoxDataManager tData;

	/// <summary>
	/// Row objects with the header at index 0; HandleNotification starts at 1 to skip it.
	/// </summary>
	private List<GameObject> _itemList;
	private static float _storedPosition = 0f;

	/// <summary>
	/// The same list object is given to the adapter, so clearing and refilling it in SetList
	/// changes what the adapter shows.
	/// </summary>
	private List<LeaderBoardInBoxItem.Content> _contents;

	private List<int> claimIdList;

	/// <summary>
	/// Read by the header item's CheckGiftRemain through its parent transform.
	/// </summary>
	public bool isAllCollected;

	public bool showNoGiftLabel;

	public static void ResetStoredPosition()
	{
		LeaderBoardInBox._storedPosition = 0f;
	}

	public void OnDestroy()
	{
		if (this._itemList == null)
		{
			return;
		}
		for (int i = 0; i < this._itemList.Count; i++)
		{
			if (this._itemList[i] != null)
			{
				LeaderBoardInBoxItem leaderBoardInBoxItem = this._itemList[i].gameObject.GetComponent<LeaderBoardInBoxItem>();
				if (leaderBoardInBoxItem != null && leaderBoardInBoxItem.content != null && leaderBoardInBoxItem.content.user != null && leaderBoardInBoxItem.content.user.profilePicTexture)
				{
					GameObject.Destroy(leaderBoardInBoxItem.content.user.profilePicTexture);
				}
				GameObject.Destroy(this._itemList[i]);
			}
		}
	}

	public override void Setup(View.ViewData data = null)
	{
		Input.multiTouchEnabled = false;

		base.Setup(data);

		soundManager.Instance.sfxPlay("Default_In");

		this._contents = new List<LeaderBoardInBoxItem.Content>();

		LeaderBoardInBox.instance = this;

		this._itemList = new List<GameObject>();

		this.claimIdList = new List<int>();

		base.InitList(null, "");

		MH.NotificationService.ReceiveNotification(this, MH.MNotificationIndex.LuckyBoxGiftWarning);
	}

	public void DownloadFinish(string filePath)
	{
		this.adapter.NotifyDataSetChanged();
	}

	private void SetList()
	{
		this._itemList.Clear();
		this._contents.Clear();
		this.showNoGiftLabel = false;

		// With no records the list is the header alone, showing that there is no gift.
		if (LeaderBoardInBoxDataManager.instance._records.Length == 0)
		{
			this.showNoGiftLabel = true;
			this.isAllCollected = true;
			this._contents.Add(new LeaderBoardInBoxItem.Content(0, LeaderBoardInBoxDataManager.instance.recentClaimRemain));
			return;
		}

		this.isAllCollected = true;

		foreach (LeaderBoardInBoxData users in LeaderBoardInBoxDataManager.instance._records)
		{
			if (!users.isCollected)
			{
				this.isAllCollected = false;
				break;
			}
		};

		// Counts every record once any gift is uncollected, not just the uncollected ones: with 5
		// records and 1 uncollected, this gives 5.
		int giftRemain = isAllCollected ? 0 :  LeaderBoardInBoxDataManager.instance._records.Length;

		if(this.isAllCollected && LeaderBoardInBoxDataManager.instance._records.Length == 0)
		{
			giftRemain = 0;
		}

		// The claim balance from InboxManager's last refresh, not anything counted from the rows.
		int collectDayRemain = LeaderBoardInBoxDataManager.instance.recentClaimRemain;

		this._contents.Add(new LeaderBoardInBoxItem.Content(giftRemain, collectDayRemain));

		foreach(var user in LeaderBoardInBoxDataManager.instance._records)
		{
			this._contents.Add(new LeaderBoardInBoxItem.Content(user));
		}
	}

	public override void OnEnterDidFinish()
	{
		// The rows are rebuilt from GameRes before the prompt appears, and again from the server
		// once OK is tapped.
		LeaderBoardInBoxDataManager.instance.InitDataFromSimpleJsonData(GameRes.tencentInboxSet, null);
		MessageObject messageObject = MessageObject.Create(LeaderBoardInBoxDataManager.POPUP_MESSAGE_NO_UPDATE);

		messageObject.message = LeaderBoardInBoxDataManager.POPUP_MESSAGE_NO_UPDATE;
		messageObject.AddFunction("OK", delegate(MessageObject msg_)
		{
			InboxManager.instance.RefreshInboxList(delegate()
			{
				this.SetList();
				this.UpdateAllItemView();
			}, null);
		}, true, null);
		messageObject.buttonCount = 1;
		messageObject.isSound = false;
		messageObject.title = LibSFSConnection.getExtra("retcode");
		MessageBoard.ShowPopUp(ControllerManager.Instance.getTopController(), messageObject);
	}

	public override void BackPressed()
	{
		// The view leaves only after the inbox refresh succeeds.
		InboxManager.instance.RefreshInboxList(delegate()
		{
			this.goBack();
		}, null);
	}

	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		this._OnItemTapped(data, listOption);
	}

	public void ClaimFailCallback()
	{
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Normal;
	}

	public void ClaimAllSuccessCallback(List<int> returnClaimIdList)
	{
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Normal;
		// Buttons are reset before the refetch, so rows that are still uncollected can be tapped
		// again whatever the server returns.
		this.RevertClaimed();
		InboxManager.instance.RefreshInboxList(delegate()
		{
			this.SetList();
			this.UpdateAllItemView();
		}, null);
	}

	public void ClaimAllFailCallback()
	{
		this.RevertClaimed();
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Normal;
	}

	private void RevertClaimed()
	{
		if (this._itemList == null)
		{
			return;
		}

		// The isHeader check comes first and short-circuits, so the header's null user is never
		// read.
		var notCollectedItem = this._itemList.FindAll(elem => 
		{
			LeaderBoardInBoxItem.Content content = (LeaderBoardInBoxItem.Content)elem.GetComponent<ScrollMenuOption>().getData();
			return !content.isHeader && !content.user.isCollected;
		});

		notCollectedItem.ForEach(elem =>{
			this.RevertItemBtnClaim(elem);
		});
	}

	/// <summary>
	/// With a CommonTransitionListener on the parent, a new adapter is built inside the fade-in
	/// callback. Without one, the existing adapter is reused, so it must already have been created.
	/// </summary>
	private void UpdateAllItemView()
	{
		CommonTransitionListener commonTransitionListener = base.transform.parent.GetComponent<CommonTransitionListener>();
		
		if (commonTransitionListener != null)
		{
			commonTransitionListener.LoadAssetsThenFadeIn(delegate
			{
				this.adapter = new ListViewAdapter(this.rowsPrefab, this._contents, new ListViewAdapter.UpdateViewFunction(this.updateItemView));
				this.adapter.NotifyDataSetChanged();
				// SetList runs again after the adapter is notified and refills the same _contents
				// list the adapter holds.
				this.SetList();
				this._attachItemsToView(this._itemList);
				this.SetupListPos();				
				
				if (this.showNoGiftLabel)
				{
					// The header is the first row; this branch hides claim-all and shows the
					// no-gift label.
					LeaderBoardInBoxItem headerItem = this._itemList[0].gameObject.GetComponent<LeaderBoardInBoxItem>();

					if(headerItem != null)
					{
						headerItem.btn_allCollect.gameObject.SetActive(false);
						headerItem.label_noGift.gameObject.SetActive(true);
					}
				}
			});
		}
		else
		{
			this.adapter.SetViewData(this._contents);
			this.adapter.NotifyDataSetChanged();
			this.SetList();
			this._attachItemsToView(this._itemList);
			this.SetupListPos();			
			
			if (this.showNoGiftLabel)
			{
				// Only the label is changed here; the claim-all button stays as the header's
				// CheckGiftRemain set it.
				this._itemList[0].GetComponent<LeaderBoardInBoxItem>().label_noGift.gameObject.SetActive(true);
			}
		}
	}

	public void HandleNotification(MH.MNotificationIndex notificationID, object sender, object userInfo)
	{
		switch (notificationID)
		{
		case MH.MNotificationIndex.LuckyBoxGiftWarning:
			if (this._itemList != null)
			{
				// sender is unboxed as a bool, and any other type throws. true makes the labels
				// red.
				bool giftsExpiring = (bool)sender;
				for (int i = 1; i < this._itemList.Count; i++)
				{
					LeaderBoardInBoxItem leaderBoardInBoxItem = this._itemList[i].GetComponent<LeaderBoardInBoxItem>();
					if (leaderBoardInBoxItem != null)
					{
						leaderBoardInBoxItem.label_timeLeft.color = ((!giftsExpiring) ? Color.white : Color.red);
					}
				}
			}
			break;
		}
	}
}
