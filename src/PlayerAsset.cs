using System.Collections.Generic;

/// <summary>
/// What the player holds.
/// </summary>
public static class PlayerAsset {
	/// <summary>
	/// The ids of the player's cards.
	/// </summary>
	public static List<int> CardUidList {
		get { return new List<int>(ServerCom.user.inventory.cards.Keys); }
	}
}
