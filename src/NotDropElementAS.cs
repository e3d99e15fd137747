/*
 * Starts a status for _numOfTurn turns that stops one element, chosen from _element, from dropping
 * on the board.
 */
using UnityEngine;

public class NotDropElementAS : PlayerStatusActiveSkill {
	int _element;
	
	public NotDropElementAS (int element, int numOfTurn, int id) {
		activeSkillType = SkillDescription.NotDropElementAS;
		_element = element;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		new NotDropElementASStatus(_element, _numOfTurn, _id).Activate();
	}
}
