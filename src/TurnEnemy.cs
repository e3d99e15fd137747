/*
 * Stops every living enemy from attacking for _numOfTurn turns, through a status on each.
 */
using UnityEngine;

public class TurnEnemy : EnemyStatusActiveSkill {
	public TurnEnemy (int numOfTurn, int id) {
		activeSkillType = SkillDescription.TurnEnemy;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		ActivateOnEnemies(enemyInstance => new TurnEnemyStatus(_numOfTurn, _id));
	}
}
