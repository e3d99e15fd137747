/*
 * Starts a status for _numOfTurn turns that stops hearts from dropping and gives their share of
 * drops to _element.
 */
using UnityEngine;

public class DropHeartToDropOtherAS : PlayerStatusActiveSkill {
	float damagePercent;
	int _element;
	
	public DropHeartToDropOtherAS (int element, int numOfTurn, int id) {
		activeSkillType = SkillDescription.DropHeartToDropOtherAS;
		_element = element;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		new DropHeartToDropOtherASStatus(_element, _numOfTurn, _id).Activate();
	}
}
