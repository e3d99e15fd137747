/*
 * Puts a status on each living enemy that turns it to element for _numOfTurn turns. The damage it
 * takes from the element opposite that one is multiplied by damagePercent.
 */
using UnityEngine;

public class ChangeEnemyElementAndIncreaseOppositeDamageAS : EnemyStatusActiveSkill {
	private float damagePercent;
	private int element;
	
	public ChangeEnemyElementAndIncreaseOppositeDamageAS (float damagePercent, int element, int numOfTurn, int id) {
		activeSkillType = SkillDescription.ChangeEnemyElementAndIncreaseOppositeDamageAS;
		this.damagePercent = damagePercent;
		this.element = element;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		ActivateOnEnemies(enemyInstance => new ChangeEnemyElementAndIncreaseOppositeDamageStatus(damagePercent, element, _numOfTurn, _id));
	}	
}
