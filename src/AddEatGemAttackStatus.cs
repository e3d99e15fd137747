using UnityEngine;

/// <summary>
/// Status that adds damage from cleared gems for a number of turns.
/// </summary>
public class AddEatGemAttackStatus : PlayerStatus {
	float damagePercent;

	public AddEatGemAttackStatus (float damagePercent, int numOfTurn, int id) {
	}
	
	//for save and load, same as __template
	public AddEatGemAttackStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	void AttackToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType) {
	}
	
	public override void DeActivate() {
	}
	
	//called in battlemanager when finished taking in gem
	public override void FunctionCalledEachEnemyRound(ref float delayTime) {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
