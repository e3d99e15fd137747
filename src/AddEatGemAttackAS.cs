/*
 * Starts an AddEatGemAttackStatus for _numOfTurn turns, under which the damage of hits from eaten
 * gems grows by damagePercent.
 */
using UnityEngine;

public class AddEatGemAttackAS : PlayerStatusActiveSkill {
	float damagePercent;
	
	public AddEatGemAttackAS (float damagePercent, int numOfTurn, int id) {
		activeSkillType = SkillDescription.AddEatGemAttackAS;
		this.damagePercent = damagePercent;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		new AddEatGemAttackStatus(damagePercent, _numOfTurn, _id).Activate();
	}
}
