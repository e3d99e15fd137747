/// <summary>
/// A place in a team holding the enemy that stands there.
/// </summary>
public class EnemySlot
{
	public EnemyInstance enemyInstance;
}
