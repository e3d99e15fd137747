using UnityEngine;

/// <summary>
/// Keeps the attack added to each monster in _addedAttack so exactly that amount can be taken back
/// later.
/// </summary>
public class RemoveAllCDAndDamageStatus : PlayerStatus {
	private int[] _addedAttack;
	private float _damagePercent;
	private bool _addCriticalHitToDragon;
	
	//for save and load, same as __template
	bool isRestoring = false;
	
	public RemoveAllCDAndDamageStatus (int numOfTurn, int id, float damagePercent, PlayerMonsterInstance playerMonster, bool addCriticalHitToDragon) {
	}
	
	//for save and load, same as __template
	public RemoveAllCDAndDamageStatus(int[] saveArray, ref int saveArrayCounter) {
	}	

	/// <summary>
	/// On a restore, the added attack is already in the save and must not be added a second time.
	/// </summary>
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// Hook with optional testing and attack-type arguments; isTesting marks a preview calculation
	/// and not a real hit.
	/// </summary>
	void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting = false, int attackType = -1) {
	}
	
	void PerformPlayerAttackFunc() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
