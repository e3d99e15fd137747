/*
 * Holds back the attack of each living enemy whose element is listed in _element by _round rounds;
 * enemies of other elements get no status.
 */
using UnityEngine;

public class AddEnemyCDbyElement : EnemyStatusActiveSkill {
	private int _round;
	private int[] _element;
	
	public AddEnemyCDbyElement (int round, int[] element, int id) {
		activeSkillType = SkillDescription.AddEnemyCDbyElement;
		_round = round;
		_element = element;
		_id = id;
	}

	public override void Activate (PlayerMonsterInstance playerMonster) {
		ActivateOnEnemies(enemyInstance => System.Array.IndexOf(_element, enemyInstance.enemyData.element) >= 0 ? new AddEnemyCDbyElementStatus(_round, _id) : null);
	}
}
