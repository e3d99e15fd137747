using UnityEngine;

/// The game's calls into its analytics.
public static class Ext
{
	/// Reports the event to the install-tracking service (AppsFlyer); this build has none, so it is logged.
	public static void AFEvent(string eventName)
	{
		Debug.Log("AFEvent: " + eventName);
	}
}
