using UnityEngine;

/// <summary>
/// Clears all cooldowns and raises damage; minValidCount sets the least number needed for the
/// effect to apply.
/// </summary>
public class RemoveAllCDAndDamage : PlayerStatusActiveSkill {
	private float _damagePercent;
	private bool _addCriticalHitToDragon;
	private int _minValidCount;
	
	public RemoveAllCDAndDamage (int numOfTurn, float damagePercent, bool addCriticalHitToDragon, int minValidCount, int id){
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
