/*
 * Starts a status for _numOfTurn turns that heals the team by _damagePercent of the damage in each
 * hurt-damage report.
 */
using UnityEngine;

public class RecoverWhenAttack : PlayerStatusActiveSkill {
	private float _damagePercent;
	
	public RecoverWhenAttack (int numOfTurn, float damagePercent, int id) {
		activeSkillType = SkillDescription.RecoverWhenAttack;
		_numOfTurn = numOfTurn;
		_damagePercent = damagePercent;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		new RecoverWhenAttackStatus(_numOfTurn, _damagePercent, _id).Activate();
	}
}
