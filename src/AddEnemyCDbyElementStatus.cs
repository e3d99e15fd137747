using UnityEngine;

/// <summary>
/// Per-enemy cooldown delay; isRestoring and canDeactivate let a loaded save carry on without
/// applying the delay twice.
/// </summary>
public class AddEnemyCDbyElementStatus : EnemyStatus {
	private EnemyInstance _enemyInstance;
	private int _round;
	
	/// <summary>
	/// Set once part of the removal has run, so it is not repeated.
	/// </summary>
	bool partialDeactivated = false;
	
	//bool for saving
	bool isRestoring = false;
	bool canDeactivate = false;
	
	public AddEnemyCDbyElementStatus (int round, int id) {
		_round = round;
		this.id = id;
	}

	//for save and load, same as __template
	public AddEnemyCDbyElementStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	/// <summary>
	/// In force until the enemy has lost _round attacks from the round it would attack: the attack
	/// comes _round rounds later.
	/// </summary>
	public override void Activate(EnemyInstance enemyInstance) {
		this.enemyInstance = _enemyInstance = enemyInstance;
		numOfTurn = Mathf.Max(1, enemyInstance.enemyData.cd) + _round - 1;
		SkillInstance.separateEnemyAttackEvent += SeparateEnemyAttackFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.separateEnemyAttackEvent -= SeparateEnemyAttackFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// Runs when an enemy is about to attack; the references can stop the attack or add extra wait
	/// time.
	/// </summary>
	void SeparateEnemyAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime) {
		if (enemyInstance != _enemyInstance || partialDeactivated)
			return;
		enemyStillPerformAttack = false;
		partialDeactivated = --_round <= 0;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
