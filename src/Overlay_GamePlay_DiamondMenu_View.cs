/*
 * Lists diamond purchase options and buys the one tapped. A first-purchase option first shows a
 * prompt, which calls _BuyDiamond by name when it closes; any other option is bought at once.
 * _ExecuteBuyAction buys through the TOS gateway or the in-app purchase manager on iOS, or through
 * the Android IAP manager on Android. On success it logs, refreshes the transaction log, plays a
 * sound and shows a success prompt, which runs onComplete through ResolveAction. The scroll
 * position is kept in a static field between visits.
 */
using UnityEngine;

public class Overlay_GamePlay_DiamondMenu_View : ListView
{
	public ContainerObject titleDialog_CO;

	/// <summary>
	/// Static so it outlives the view; a value of zero means scroll to the top on entry.
	/// </summary>
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionBuyDiamond;
		DazzleItem.Setup(storedItemList, _RefreshList);
		Tracking.Tag.ViewTracking.TrackPath (Tracking.Tag.page.gamePlay_Home_diamond);
	}
	
	public override void WillEnter()
	{
		base.WillEnter();

		// A stored value of exactly 0 counts as nothing stored, so a list left at x = 0 also
		// reopens at the top.
		if(_storedPosition == 0)
		{
			scrollView.ScrollTo(ScrollMenu.ScrollPosition.TOP);
		}
		else
		{
			scrollView.SetPositionOfStart(_storedPosition);
		}
	}

	public override void OnExitDidFinish()
	{
		base.OnExitDidFinish();
		
		// Saves the slug's x once the exit has finished, for the next WillEnter.
		_storedPosition = scrollView.slug.position.x;
	}
	
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		PurchaseOption option = data as PurchaseOption;
		if(option != null)
		{
			Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.gamePlay_Home_diamond + Tracking.Tag.separator + option.itemTag);
			if(option.label == PurchaseOption.Label.FIRST_PURCHASE)
			{
				// The prompt calls _BuyDiamond by name, with the option as its parameter, when it
				// closes; renaming that method breaks this path.
				PromptBG promptBG = PromptBG.PromptGeneric();
				promptBG.SetupGeneric(null, Roget.GetMessage(Roget.Message.FIRSTPURCHASE), "認証する", null, null);
				promptBG.targetObject = gameObject;
				promptBG.targetCloseMethod = "_BuyDiamond";
				promptBG._functionParam = option;
			}
			else
			{			
				_BuyDiamond(option);
			}
		}
	}
	
	private void _BuyDiamond(PurchaseOption option)
	{
		// onFail is null here, so a failed purchase runs no callback from this view.
		_ExecuteBuyAction(option, 
						  delegate
						  {
							  _RefreshList();
						  },
						  null);
	}
	
	private void _ExecuteBuyAction(PurchaseOption option, System.Action onComplete, System.Action onFail)
	{
		if(AppInfo.OS == SYLALIAPlayer.DeviceOS.iOS)
		{
			if(ExternalSetting.LIBRARY == ExternalSetting.Library.TOS)
			{
				TOSGateway.BuyItem(option.serverId, option.serverType,
					delegate(string note)
					{
						Tracking.Log.GameLog.LogStoreTransaction (1, 1, option.requiredDiamond, option.userDiamondAfterTransaction);
						// refresh transaction log if buy success
						ServerCom.GetTransactionLog(delegate {
							
						}, null);
						
						// The last-money sound plays when diamonds after the transaction minus the
						// price is 0. For example, 50 and 50 gives MONEY_LAST, while 80 and 50
						// gives MONEY_CLICK.
						AudioController.Play(option.userDiamondAfterTransaction - option.requiredDiamond == 0 ? AudioLibrary.MONEY_LAST : AudioLibrary.MONEY_CLICK);
						
						PromptBG promptBG = PromptBG.PromptSuccess();
						if(onComplete != null)
						{
							// ResolveAction is looked up by name and given onComplete, so the list
							// refresh runs only after the success prompt closes.
							promptBG.targetObject = gameObject;
							promptBG.targetCloseMethod = "ResolveAction";
							promptBG._functionParam = onComplete;
						}
					},
					onFail);
			}
			else
			{
				// Non-TOS iOS builds go through the in-app purchase transaction manager, with the
				// same success steps.
				SYLALIAInAppPurchase.TransactionManager.BuyItem(option.serverId, option.serverType,
					delegate(string note)
					{
						Tracking.Log.GameLog.LogStoreTransaction (1, 1, option.requiredDiamond, option.userDiamondAfterTransaction);
						ServerCom.GetTransactionLog(delegate {
							
						}, null);
						
						AudioController.Play(option.userDiamondAfterTransaction - option.requiredDiamond == 0 ? AudioLibrary.MONEY_LAST : AudioLibrary.MONEY_CLICK);
						
						PromptBG promptBG = PromptBG.PromptSuccess();
						if(onComplete != null)
						{
							promptBG.targetObject = gameObject;
							promptBG.targetCloseMethod = "ResolveAction";
							promptBG._functionParam = onComplete;
						}
					},
					onFail);
			}
		}
		else if(AppInfo.OS == SYLALIAPlayer.DeviceOS.Android)
		{
			// Android runs the same success steps through its own IAP manager.
			AndroidIAPManager.BuyItem(option.serverId, option.serverType,
					delegate(string note)
					{
						Tracking.Log.GameLog.LogStoreTransaction (1, 1, option.requiredDiamond, option.userDiamondAfterTransaction);
						ServerCom.GetTransactionLog(delegate {
							
						}, null);
						
						AudioController.Play(option.userDiamondAfterTransaction - option.requiredDiamond == 0 ? AudioLibrary.MONEY_LAST : AudioLibrary.MONEY_CLICK);
						
						PromptBG promptBG = PromptBG.PromptSuccess();
						if(onComplete != null)
						{
							promptBG.targetObject = gameObject;
							promptBG.targetCloseMethod = "ResolveAction";
							promptBG._functionParam = onComplete;
						}
					},
					onFail);
		}
		else
		{
			// Any other platform only logs an error, and neither callback runs.
			Debug.LogError("Trying to buy diamond on unsupported platform: " + AppInfo.OS);
		}
	}
	
	/// <summary>
	/// Runs the action a closed prompt hands on.
	/// </summary>
	private void ResolveAction(System.Action action)
	{
		action();
	}
	
	/// <summary>
	/// The right button acts as back.
	/// </summary>
	public override void RightPressed()
	{
		base.BackPressed();
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
}
