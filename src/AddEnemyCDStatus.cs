using UnityEngine;

/// <summary>
/// Delays one enemy's cooldown; isRestoring and canDeactivate stop a loaded save from adding the
/// delay again.
/// </summary>
public class AddEnemyCDStatus : EnemyStatus {
	EnemyInstance _enemyInstance;
	
	bool partialDeactivated = false;
	
	//bool for saving
	bool isRestoring = false;
	bool canDeactivate = false;
	
	public AddEnemyCDStatus (int id) {
	}
	
	//for save and load, same as __template
	public AddEnemyCDStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance) {
	}
	
	/// <summary>
	/// Can stop the enemy's attack or lengthen its wait using the references passed in.
	/// </summary>
	void SeparateEnemyAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime) {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
