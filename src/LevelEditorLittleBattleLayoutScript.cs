/// <summary>
/// The battle's layout: the enemies by their place in the wave, counted from 1.
/// </summary>
public static class LevelEditorLittleBattleLayoutScript
{
	public static EnemyInstance _EnemyIndexToEnemyInstance(int index)
	{
		return SkillInstance.lab.battleScene.enemyInstances[index - 1];
	}
}
