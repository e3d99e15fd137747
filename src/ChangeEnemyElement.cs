/*
 * Turns each living enemy to _element for _numofTurn turns. The element is set in each status's
 * second step, after all enemies have taken the first.
 */
using UnityEngine;

public class ChangeEnemyElement : EnemyStatusActiveSkill {
	private int _element;
	private int _numofTurn;
	
	public ChangeEnemyElement (int id, int element, int numofTurn) {
		activeSkillType = SkillDescription.ChangeEnemyElement;
		_id = id;
		_element = element;
		_numofTurn = numofTurn;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		ActivateOnEnemies(enemyInstance => new ChangeEnemyElementStatus(_numofTurn, _element, _id));
	}
}
