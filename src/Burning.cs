/*
 * Sets every living enemy burning for _numOfTurn turns, each losing _damagePercent of its max HP
 * every enemy round.
 */
using UnityEngine;

public class Burning : EnemyStatusActiveSkill {
	private float _damagePercent;
	public Burning (int numOfTurn, float damagePercent, int id) {
		activeSkillType = SkillDescription.Burning;
		_numOfTurn = numOfTurn;
		_damagePercent = damagePercent;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster) {
		ActivateOnEnemies(enemyInstance => new BurningStatus(_numOfTurn, _damagePercent, _id, playerMonster));
	}
}
