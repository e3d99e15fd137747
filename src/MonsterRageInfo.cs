/// <summary>
/// The enemies' rage in a battle: the chance (from 0 to 1) that an enemy whose cooldown is over
/// holds its attack, which the party skills add to.
/// </summary>
public class MonsterRageInfo
{
	public float addDisableAttackChance;
}
