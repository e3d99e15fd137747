/*
 * Starts a status for _numOfTurn turns that multiplies by _damagePercent the damage of each race
 * listed in _race, before every player attack.
 */
using UnityEngine;

public class MaxAttackForRaceAS : PlayerStatusActiveSkill {
	int[] _race; 
	float _damagePercent;
	
	public MaxAttackForRaceAS (int[] race, float damagePercent, int numOfTurn, int id) {
		activeSkillType = SkillDescription.MaxAttackForRaceAS;
		_race = race;
		_damagePercent = damagePercent;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		new MaxAttackForRacePlayerStatus(_race, _damagePercent, _numOfTurn, _id).Activate();
	}
}
