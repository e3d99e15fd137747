/*
 * Starts a status for _numOfTurn turns. It returns _returnPercent of each hit to the enemy that
 * struck, and while HP is at _hpPercent of max or above, a deadly hit leaves 1 HP.
 */
using UnityEngine;

public class ReturnAttackAndHpOverPercentNoDie : PlayerStatusActiveSkill {
	private float _returnPercent;
	private float _hpPercent;
	
	public ReturnAttackAndHpOverPercentNoDie (int numOfTurn, float returnPercent, float hpPercent, int id) {
		activeSkillType = SkillDescription.ReturnAttackAndHpOverPercentNoDie;
		_numOfTurn = numOfTurn;
		_returnPercent = returnPercent;
		_hpPercent = hpPercent;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{		new ReturnAttackAndHpOverPercentNoDieState(playerMonster, _numOfTurn, _returnPercent, _hpPercent, _id).Activate();
	}
}
