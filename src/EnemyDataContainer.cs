/// <summary>
/// The enemies' figures by monster id, from the monsters the game knows (MonsterManager): an
/// enemy of that monster at level 1, or null for a monster it doesn't know.
/// </summary>
public class EnemyDataContainer
{
	public static EnemyDataContainer instance = new EnemyDataContainer();

	public PlayerMonsterData getEnemyData(int monsterId)
	{
		Monster monster;
		if (MonsterManager.Set == null || !MonsterManager.Set.TryGetValue(monsterId, out monster))
			return null;
		return new PlayerMonsterData { hp = monster.minEnemyHP };
	}
}
