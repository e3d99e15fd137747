using System.Collections.Generic;

/// <summary>
/// Loads the game's configuration that comes with the player.
/// </summary>
public static class SPConfigManager {
	/// <summary>
	/// Fills MonsterManager.Set with the monsters of the signed-in player's cards.
	/// </summary>
	public static void LoadConfig() {
		Dictionary<int, Monster> set = new Dictionary<int, Monster>();
		foreach (Card card in ServerCom.user.inventory.cards.Values)
			set[card.monsterId] = card;
		MonsterManager.Set = set;
	}
}
