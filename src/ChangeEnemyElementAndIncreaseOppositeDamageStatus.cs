/*
 * Changes one enemy's element for its turns and scales hits of the opposite element on it.
 * Activate records the enemy and its element and hooks the damage event. Activate2 sets the new
 * element. DeActivate restores the recorded element and unhooks the event.
 */
using UnityEngine;

public class ChangeEnemyElementAndIncreaseOppositeDamageStatus : EnemyStatus {
	float damagePercent;
	int element;
	
	int _oriElement;
	
	bool isRestoring = false;
	
	EnemyInstance enemyInstance;
	
	public ChangeEnemyElementAndIncreaseOppositeDamageStatus (float damagePercent, int element, int numOfTurn, int id) {
		this.damagePercent = damagePercent;
		this.element = element;
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public ChangeEnemyElementAndIncreaseOppositeDamageStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance) {
		// Both the base field and this class's own field hold the enemy; the skill's second step
		// reads the base one.
		base.enemyInstance = this.enemyInstance = enemyInstance;
		_oriElement = enemyInstance.enemyData.element;
		SkillInstance.alterToEnemyDamageEvent += AlterToEnemyDamageFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	//called when all enemy in front finished activating stuff
	public override void Activate2(EnemyInstance enemyInstance) {
		enemyInstance.enemyData.element = element;
		SkillInstance.SkillChangeElementEvent(enemyInstance, element);
	}
	
	public override void DeActivate() {
		enemyInstance.enemyData.element = _oriElement;
		SkillInstance.SkillChangeElementEvent(enemyInstance, _oriElement);
		SkillInstance.alterToEnemyDamageEvent -= AlterToEnemyDamageFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType) {
		// Example: element 0 boosts attacks of OPPOSITE_ELEMENT[0]; with damagePercent 1.5, a 1000
		// hit of that element becomes 1500, on this enemy only.
		if (enemyInstance == this.enemyInstance && element == ConfigPuzzle.OPPOSITE_ELEMENT[this.element])
			damage *= damagePercent;
	}

	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
