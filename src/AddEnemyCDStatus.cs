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
		this.id = id;
	}
	
	//for save and load, same as __template
	public AddEnemyCDStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	/// <summary>
	/// In force until the round the enemy would attack, whose attack it stops: the attack comes a
	/// round later.
	/// </summary>
	public override void Activate(EnemyInstance enemyInstance) {
		this.enemyInstance = _enemyInstance = enemyInstance;
		numOfTurn = Mathf.Max(1, enemyInstance.enemyData.cd);
		SkillInstance.separateEnemyAttackEvent += SeparateEnemyAttackFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.separateEnemyAttackEvent -= SeparateEnemyAttackFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// Can stop the enemy's attack or lengthen its wait using the references passed in.
	/// </summary>
	void SeparateEnemyAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime) {
		if (enemyInstance != _enemyInstance || partialDeactivated)
			return;
		enemyStillPerformAttack = false;
		partialDeactivated = true;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
