/*
 * Puts an AddEnemyCDStatus on each living enemy, holding back that enemy's next attack by one
 * round.
 */
using UnityEngine;

public class AddEnemyCD : EnemyStatusActiveSkill {
	public AddEnemyCD (int notUsed, int id) {
		activeSkillType = SkillDescription.AddEnemyCD;
		_id = id;
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		ActivateOnEnemies(enemyInstance => new AddEnemyCDStatus(_id));
	}
}
