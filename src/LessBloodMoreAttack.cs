/*
 * Starts a status for _numOfTurn turns that raises player damage more the lower the team's HP is,
 * scaled by _maxIncreasePercent.
 */
using UnityEngine;

public class LessBloodMoreAttack : PlayerStatusActiveSkill {
	float _maxIncreasePercent;
	
	public LessBloodMoreAttack (float maxIncreasePercent, int numOfTurn, int id) {
		activeSkillType = SkillDescription.LessBloodMoreAttack;
		_maxIncreasePercent = maxIncreasePercent;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		new LessBloodMoreAttackStatus(_maxIncreasePercent, _numOfTurn, _id).Activate();
	}
}
