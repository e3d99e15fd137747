using UnityEngine;

/// <summary>
/// Returns a percentage of damage taken to the attacker and keeps HP from falling below a set
/// percentage.
/// </summary>
public class ReturnAttackAndHpOverPercentNoDie : PlayerStatusActiveSkill {
	private float _returnPercent;
	private float _hpPercent;
	
	public ReturnAttackAndHpOverPercentNoDie (int numOfTurn, float returnPercent, float hpPercent, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
