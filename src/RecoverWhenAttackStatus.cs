using UnityEngine;

/// <summary>
/// Status that turns damage dealt into healing.
/// </summary>
public class RecoverWhenAttackStatus : PlayerStatus {
	private float _damagePercent;
	
	public RecoverWhenAttackStatus (int numOfTurn, float damagePercent, int id) {
	}

	//for save and load, same as __template
	public RecoverWhenAttackStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
		
	/// <summary>
	/// Receives damage by value, so it can read the hit but not change it.
	/// </summary>
	void AlterEnemyDamage (PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType) {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
