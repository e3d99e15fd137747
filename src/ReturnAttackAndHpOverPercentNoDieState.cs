using UnityEngine;

/// <summary>
/// Status that returns damage to enemies and stops the team from dying while HP is above the
/// threshold.
/// </summary>
public class ReturnAttackAndHpOverPercentNoDieState : PlayerStatus {
	private float _returnPercent;
	private float _hpPercent;

	public ReturnAttackAndHpOverPercentNoDieState(PlayerMonsterInstance caster, int numOfTurn, float returnPercent, float hpPercent, int id) {
	}
	
	//for save and load, same as __template
	public ReturnAttackAndHpOverPercentNoDieState(int[] saveArray, ref int saveArrayCounter) {
	}	

	/// <summary>
	/// Registers both damage hooks and the enemy-attack hook; DeActivate must remove all three.
	/// </summary>
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// Receives the damage by reference, so this hook can change the damage actually taken.
	/// </summary>
	void _functionCalledWhenPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting) {
	}
	
	void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting) {
	}
	
	/// <summary>
	/// Can change whether an enemy attacks and how long it waits, using the references passed in.
	/// </summary>
	void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time) {
	}

	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
