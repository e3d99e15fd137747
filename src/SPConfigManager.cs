using System.Collections.Generic;

/// <summary>
/// Loads the game's configuration that comes with the player.
/// </summary>
public static class SPConfigManager {
	/// <summary>
	/// Fills MonsterManager.Set with the monsters of the signed-in player's cards, and the monster
	/// table with the server's story monsters.
	/// </summary>
	public static void LoadConfig() {
		ServerCom.GetStoryMonsters(monsters => {
			MonsterTable.monsters.Clear();
			MonsterTable.monsters.AddRange(monsters);
		});
		Dictionary<int, Monster> set = new Dictionary<int, Monster>();
		foreach (Card card in ServerCom.user.inventory.cards.Values)
			set[card.monsterId] = card;
		MonsterManager.Set = set;
	}
}
