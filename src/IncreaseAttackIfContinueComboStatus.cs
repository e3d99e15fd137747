using UnityEngine;

/// <summary>
/// currentAttackIncreasePercent grows while combos continue and must go back to its start when a
/// turn breaks the chain.
/// </summary>
public class IncreaseAttackIfContinueComboStatus : PlayerStatus {
	float currentAttackIncreasePercent;
	
	public IncreaseAttackIfContinueComboStatus (int id) {
		this.id = id;
		// No turns are given: it lasts the battle.
		numOfTurn = int.MaxValue;
	}
	
	//for save and load, same as __template
	public IncreaseAttackIfContinueComboStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
		SkillInstance.alterToEnemyDamageEvent += _FunctionCalledDuringEnemyDamage;
		SkillInstance.endWholeRoundEvent += _FunctionCalledDuringPlayerRound;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.alterToEnemyDamageEvent -= _FunctionCalledDuringEnemyDamage;
		SkillInstance.endWholeRoundEvent -= _FunctionCalledDuringPlayerRound;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}

	void _FunctionCalledDuringEnemyDamage(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType = -1) {
		if ((attackType & AttackType.DEFAULT_TYPE) != 0)
			damage *= 1 + currentAttackIncreasePercent;
	}
	
	/// <summary>
	/// Runs during the player round; this is where the chain check belongs.
	/// </summary>
	void _FunctionCalledDuringPlayerRound()
	{
		// A round of combos adds one more combo's effect; a round without breaks the chain.
		if (SkillInstance.lab.combo > 0)
			currentAttackIncreasePercent += GemAI.EFFECT_COMBO_AMOUNT;
		else
			currentAttackIncreasePercent = 0;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
