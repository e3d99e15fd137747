using UnityEngine;

/// <summary>
/// What the player did, put in the game's log for the analytics.
/// </summary>
public static class UserInteractionData {
	/// <summary>
	/// The player left a notice for the shop.
	/// </summary>
	public static void LogShopExitWithNotificationRead() {
		Debug.Log("[Interaction] shop from a notice");
	}
}
