using UnityEngine;

/// <summary>
/// Raises damage by a percentage while spending a percentage of HP; considerDefence decides whether
/// enemy defence applies.
/// </summary>
public class UseHptoAttack : PlayerStatusActiveSkill {
	private float _damgeUpPercent;
	private float _hpPercent;
	private bool _considerDefence;
	
	public UseHptoAttack (int numOfTurn, float damgeUpPercent, float hpPercent, bool considerDefence, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
