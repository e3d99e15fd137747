/*
 * Starts an AttackAllPlayerStatus for _numOfTurn turns, during which the labyrinth's attackAll
 * count is one higher.
 */
using UnityEngine;

public class AttackAllAS : PlayerStatusActiveSkill {
	public AttackAllAS (int numOfTurn, int id) {
		activeSkillType = SkillDescription.AttackAllAS;
		_numOfTurn = numOfTurn;
		_id = id;
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		new AttackAllPlayerStatus(_numOfTurn, _id).Activate();
	}
}
