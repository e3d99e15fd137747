/// <summary>
/// Looks up the enemies of the battle layout by their index.
/// </summary>
public class LevelEditorLittleBattleLayoutScript
{
	public static EnemyInstance[] enemyInstances;

	public static EnemyInstance _EnemyIndexToEnemyInstance(int index)
	{
		return enemyInstances[index];
	}
}
