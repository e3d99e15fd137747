/// <summary>
/// An enemy's figures in battle, from its monster at its level: hp (oldhp is its hp before the
/// current attack), attack, defence, element (as the board counts them) and the cooldown of its
/// attack (cd counts down each enemies' round; at zero it attacks and starts attackDuration again).
/// </summary>
public class EnemyData
{
	public int hp;

	public int oldhp;

	public int maxHp;

	public int enemyAttack;

	public int defense;

	public int element;

	public int attackDuration;

	public int cd;

	/// <summary>
	/// Its hooks: pmiHurt runs when a monster of the team has hurt it, pmiAlterToPlayerDamage changes
	/// the damage of its attacks on the team.
	/// </summary>
	public VoidDelegateEIFI pmiHurt;

	public VoidDelegateRefFloatMB1 pmiAlterToPlayerDamage;

	/// <summary>
	/// Its attack on a monster of the team.
	/// </summary>
	public int pmiAttack
	{
		get { return enemyAttack; }
	}

	public EnemyData(Enemy enemy)
	{
		maxHp = hp = oldhp = enemy.minEnemyHP + enemy.incEnemyHP * (enemy.level - 1);
		enemyAttack = enemy.minEnemyAttack + enemy.incEnemyAttack * (enemy.level - 1);
		defense = enemy.minEnemyDefense + enemy.incEnemyDefense * (enemy.level - 1);
		element = enemy.attribute - 1;
		cd = attackDuration = enemy.attackDuration;
	}

	/// <summary>
	/// What a hit of damage (of that attack type, by that monster) has taken from it: no more than the
	/// hp it had before the hit.
	/// </summary>
	public float getPMIHurt(float damage, int attackType, PlayerMonsterInstance attacker)
	{
		return System.Math.Min(damage, oldhp);
	}
}
