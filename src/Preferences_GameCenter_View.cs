using UnityEngine;

public class Preferences_GameCenter_View : ListView 
{
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		Tracking.Tag.ViewTracking.TrackPath (Tracking.Tag.page.preference_gameCenter);
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
	}
}
