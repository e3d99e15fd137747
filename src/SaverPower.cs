/*
 * Starts a status for _numOfTurn turns that passes _damgeUpPercent to the player damage multiplier
 * before each player attack.
 */
using UnityEngine;

public class SaverPower : PlayerStatusActiveSkill {
	private float _damgeUpPercent;
	
	public SaverPower (int numOfTurn, float damgeUpPercent, int id) {
		activeSkillType = SkillDescription.SaverPower;
		_numOfTurn = numOfTurn;
		_damgeUpPercent = damgeUpPercent;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{		new SaverPowerStatus(_numOfTurn, _damgeUpPercent, _id).Activate();
	}
}
