using UnityEngine;

/// <summary>
/// Status that adds damage from cleared gems for a number of turns.
/// </summary>
public class AddEatGemAttackStatus : PlayerStatus {
	float damagePercent;

	public AddEatGemAttackStatus (float damagePercent, int numOfTurn, int id) {
		this.damagePercent = damagePercent;
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public AddEatGemAttackStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
		SkillInstance.alterToEnemyDamageEvent += AttackToEnemyDamageFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	void AttackToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType) {
		// The hits of the gems eaten gain damagePercent of their damage.
		if ((attackType & AttackType.DEFAULT_TYPE) != 0)
			damage += damage * damagePercent;
	}
	
	public override void DeActivate() {
		SkillInstance.alterToEnemyDamageEvent -= AttackToEnemyDamageFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	//called in battlemanager when finished taking in gem
	public override void FunctionCalledEachEnemyRound(ref float delayTime) {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
