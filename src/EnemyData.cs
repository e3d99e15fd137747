/// <summary>
/// An enemy's figures in battle; oldhp is its hp before the current attack.
/// </summary>
public class EnemyData
{
	public int hp;

	public int oldhp;

	public int enemyAttack;
}
