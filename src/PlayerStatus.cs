/// <summary>
/// A status on the player's team: Activate puts its effect on (and the status in force),
/// DeActivate takes it off; FunctionCalledEachEnemyRound is its hook in each enemies' round.
/// </summary>
public abstract class PlayerStatus : Status
{
	public virtual void Activate()
	{
	}

	public virtual void FunctionCalledEachEnemyRound(ref float delayTime)
	{
	}

	public override void EnemyRound(ref float delayTime)
	{
		FunctionCalledEachEnemyRound(ref delayTime);
	}
}
