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
	}

	//for save and load, same as __template
	public AddEnemyCDbyElementStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance) {
		
	}
	
	/// <summary>
	/// Runs when an enemy is about to attack; the references can stop the attack or add extra wait
	/// time.
	/// </summary>
	void SeparateEnemyAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime) {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
