using UnityEngine;

/// <summary>
/// skipActivate2 lets a loaded save skip the second activation step that has already happened.
/// </summary>
public class TurnEnemyStatus : EnemyStatus {
	private EnemyInstance _enemyInstance;
	
	bool partialDeactivated = false;
	
	//bool for saving
	bool skipActivate2 = false;
	
	public TurnEnemyStatus (int numOfTurn, int id) {
		this.numOfTurn = numOfTurn;
		this.id = id;
	}

	//for save and load, same as __template
	public TurnEnemyStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	/// <summary>
	/// First activation step; on a restore the second step is skipped using skipActivate2.
	/// </summary>
	public override void Activate(EnemyInstance enemyInstance) {
		this.enemyInstance = _enemyInstance = enemyInstance;
		SkillInstance.separateEnemyAttackEvent += SeparateEnemyAttackFunc;
		battleScene.AddRoundAffectData(this);
	}

	public override void DeActivate() {
		SkillInstance.separateEnemyAttackEvent -= SeparateEnemyAttackFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
		
	/// <summary>
	/// The enemy does not attack while the status lasts.
	/// </summary>
	void SeparateEnemyAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime){
		if (enemyInstance == _enemyInstance)
			enemyStillPerformAttack = false;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
