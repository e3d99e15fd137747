using UnityEngine;

/// <summary>
/// Status that returns damage to enemies and stops the team from dying while HP is above the
/// threshold.
/// </summary>
public class ReturnAttackAndHpOverPercentNoDieState : PlayerStatus {
	private float _returnPercent;
	private float _hpPercent;

	public ReturnAttackAndHpOverPercentNoDieState(PlayerMonsterInstance caster, int numOfTurn, float returnPercent, float hpPercent, int id) {
		this.numOfTurn = numOfTurn;
		_returnPercent = returnPercent;
		_hpPercent = hpPercent;
		this.id = id;
	}
	
	//for save and load, same as __template
	public ReturnAttackAndHpOverPercentNoDieState(int[] saveArray, ref int saveArrayCounter) {
	}	

	/// <summary>
	/// Registers both damage hooks and the enemy-attack hook; DeActivate must remove all three.
	/// </summary>
	public override void Activate() {
		SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
		SkillInstance.alterToPlayerDamage3Event += _functionCalledWhenPlayerTakeDamage;
		SkillInstance.separateEnemyAttackEvent += _separateEnemeyAttakTime;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
		SkillInstance.alterToPlayerDamage3Event -= _functionCalledWhenPlayerTakeDamage;
		SkillInstance.separateEnemyAttackEvent -= _separateEnemeyAttakTime;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// Receives the damage by reference, so this hook can change the damage actually taken.
	/// </summary>
	void _functionCalledWhenPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting) {
		// While the team's HP is at the share or over, a deadly hit leaves it 1 HP.
		Labyrinth lab = SkillInstance.lab;
		if (lab.hp >= lab.maxHp * _hpPercent && damage >= lab.hp)
			damage = lab.hp - 1;
	}
	
	/// <summary>
	/// A share of the hit goes back to the enemy that struck.
	/// </summary>
	void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting) {
		if (!isTesting && enemyInstance != null && enemyInstance.JIsAlive())
			battleScene.AlterToEnemyDamageForced(enemyInstance, damage * _returnPercent);
	}
	
	/// <summary>
	/// Can change whether an enemy attacks and how long it waits, using the references passed in.
	/// </summary>
	void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time) {
		// The hit returned takes its time after the enemy's.
		if (canAttack)
			time += TimeConfig.SPERATE_PLAYERATTACK;
	}

	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
