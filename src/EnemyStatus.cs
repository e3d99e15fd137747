/// <summary>
/// A status on an enemy (enemyInstance, which Activate sets): Activate puts its effect on the enemy
/// (and the status in force), Activate2 is its second step, DeActivate takes it off;
/// FunctionCalledEachEnemyRound is its hook in each enemies' round.
/// </summary>
public abstract class EnemyStatus : Status
{
	public EnemyInstance enemyInstance;

	public abstract void Activate(EnemyInstance enemyInstance);

	public virtual void Activate2(EnemyInstance enemyInstance)
	{
	}

	public virtual void FunctionCalledEachEnemyRound(EnemyInstance enemyInstance, ref float delayTime)
	{
	}

	public override void EnemyRound(ref float delayTime)
	{
		FunctionCalledEachEnemyRound(enemyInstance, ref delayTime);
	}
}
