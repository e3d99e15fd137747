using UnityEngine;

/// <summary>
/// The multiplier grows with numOfRoundPassed until numOfTurnUntilMax, up to 1 +
/// maxMultiplierMinusOne.
/// </summary>
public class comboEmblemASStatus : EnemyStatus {
	EnemyInstance _enemyInstance;
	
	//for calculation
	int numOfTurnUntilMax;
	float maxMultiplierMinusOne;
	int belowThisCombo;
	/// <summary>
	/// Counts rounds toward the maximum; reset by the player-round hook.
	/// </summary>
	int numOfRoundPassed;

	public comboEmblemASStatus(int numOfTurnUntilMax, float maxMultiplierMinusOne, int belowThisCombo, int id){
	}
	
	//for save and load, same as __template
	public comboEmblemASStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance){
	}
	
	public override void DeActivate(){
	}

	//for damage changing and move cost
	void _FunctionCalledDuringEnemyDamage(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType = -1){
	}
	
	//for reseting numOfRoundPassed
	void _FunctionCalledDuringPlayerRound(){	
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
