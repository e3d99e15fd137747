using UnityEngine;

/// <summary>
/// currentAttackIncreasePercent grows while combos continue and must go back to its start when a
/// turn breaks the chain.
/// </summary>
public class IncreaseAttackIfContinueComboStatus : PlayerStatus {
	float currentAttackIncreasePercent;
	
	public IncreaseAttackIfContinueComboStatus (int id) {
	}
	
	//for save and load, same as __template
	public IncreaseAttackIfContinueComboStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}

	void _FunctionCalledDuringEnemyDamage(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType = -1) {
	}
	
	/// <summary>
	/// Runs during the player round; this is where the chain check belongs.
	/// </summary>
	void _FunctionCalledDuringPlayerRound()
	{

	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
