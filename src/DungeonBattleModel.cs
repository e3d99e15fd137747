using System.Collections.Generic;

/// <summary>
/// The dungeon being played: the floor entered (assault) and its battle (its phase).
/// </summary>
public class DungeonBattleModel
{
	public static readonly DungeonBattleModel instance = new DungeonBattleModel();

	public DungeonAssault assault;
	public DungeonBattle battle = new DungeonBattle();

	/// <summary>
	/// The battle of the current dungeon (GameDynamicData's) starts with its waves.
	/// </summary>
	public void Enter(List<Wave> waves)
	{
		assault = new DungeonAssault(GameDynamicData.data.userInfo.currDungeon, waves, GameDynamicData.data.userInfo.helperCard);
		battle = new DungeonBattle();
	}
}
