using UnityEngine;

public class Preferences_GameCenter_View : ListView 
{
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	/// <summary>
	/// A row for each way to share the game on the platform the player signs in with.
	/// </summary>
	protected override void Awake()
	{
		listItem_Prefab = (GameObject)Resources.Load("ScrollMenuOptionPreferenceMenu");
		storedItemList.Add(new ScrollMenuOptionPreferenceMenu.Content("Share with friends", 0, TencentManager.ShareType.TC_NORMAL_SHARE));
		storedItemList.Add(new ScrollMenuOptionPreferenceMenu.Content("Share to the friend zone", 1, TencentManager.ShareType.TC_FRIEND_ZONE_SHARE));
	}

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		InitList(_storedPosition, "Game centre");
		Tracking.Tag.ViewTracking.TrackPath (Tracking.Tag.page.preference_gameCenter);
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	/// <summary>
	/// Shares the game with the row's share type.
	/// </summary>
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		ScrollMenuOptionPreferenceMenu row = listOption as ScrollMenuOptionPreferenceMenu;
		TencentManager.Instance.TC_ShareToTencent(Core.Config.Application_Name, row.label.text, Core.Config.websiteUrl, "", 0,
			TencentManager.loginType.ToString(), (TencentManager.ShareType)row.data, TencentManager.STATE_SHARE);
	}
}
