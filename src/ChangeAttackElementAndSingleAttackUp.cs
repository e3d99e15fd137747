using UnityEngine;

/// <summary>
/// Changes the attack element and raises the damage of single attacks.
/// </summary>
public class ChangeAttackElementAndSingleAttackUp : PlayerStatusActiveSkill {
	private float _damagePercent;
	private int _element;

	public ChangeAttackElementAndSingleAttackUp (int numOfTurn, int element, float damagePercent, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
