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
		this.numOfTurnUntilMax = numOfTurnUntilMax;
		this.maxMultiplierMinusOne = maxMultiplierMinusOne;
		this.belowThisCombo = belowThisCombo;
		this.id = id;
		// No turns are given: it lasts the battle.
		numOfTurn = int.MaxValue;
	}
	
	//for save and load, same as __template
	public comboEmblemASStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance){
		this.enemyInstance = _enemyInstance = enemyInstance;
		SkillInstance.alterToEnemyDamageEvent += _FunctionCalledDuringEnemyDamage;
		SkillInstance.startProcessPlayerRoundEvent += _FunctionCalledDuringPlayerRound;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate(){
		SkillInstance.alterToEnemyDamageEvent -= _FunctionCalledDuringEnemyDamage;
		SkillInstance.startProcessPlayerRoundEvent -= _FunctionCalledDuringPlayerRound;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}

	//for damage changing and move cost
	void _FunctionCalledDuringEnemyDamage(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType = -1){
		if (enemyInstance != _enemyInstance)
			return;
		// Combos of belowThisCombo or more break the emblem: its count starts again.
		if (SkillInstance.lab.combo >= belowThisCombo) {
			numOfRoundPassed = 0;
			return;
		}
		damage *= 1 + maxMultiplierMinusOne * Mathf.Min(numOfRoundPassed, numOfTurnUntilMax) / numOfTurnUntilMax;
	}
	
	//for reseting numOfRoundPassed
	void _FunctionCalledDuringPlayerRound(){	
		numOfRoundPassed++;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
