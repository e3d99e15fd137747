/// <summary>
/// The battle's damage that nothing changes (AlterToEnemyDamageForced): KillInstance.instance is the
/// battle's enemy side.
/// </summary>
public static class KillInstance
{
	public static BattleScene instance
	{
		get { return SkillInstance.lab.battleScene; }
	}
}
