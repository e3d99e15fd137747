/*
 * Starts a status for _numOfTurn turns under which gems dropped after each move come at level 2.
 */
using UnityEngine;

public class GoodLuckDropAS : PlayerStatusActiveSkill {
	public GoodLuckDropAS (int numOfTurn, int id) {
		activeSkillType = SkillDescription.GoodLuckDropAS;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		new GoodLuckDropASStatus(_numOfTurn, _id).Activate();
	}
}
