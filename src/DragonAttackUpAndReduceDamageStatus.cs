/*
 * Buffs matching team monsters and shields the team while in force. Activate scales each matching
 * monster's damageMultipier and hooks three events. Damage taken is reduced, and damage the
 * matching monsters deal with default-type attacks is summed into storeDamage. At each whole
 * round's end, a share of that sum hits the first living enemy. DeActivate divides the multiplier
 * back and unhooks.
 */
using UnityEngine;

public class DragonAttackUpAndReduceDamageStatus : PlayerStatus {
	private int _damgeUp;
	private float _reduceDamagePercent;
	private float totalReduceDamagePercent;
	private float _endTurnAttackPercent;
	private float storeDamage;
	
	private int _race;
	private int _element;
	private bool _endTurnDamage;
	private PlayerMonsterInstance _playerMonster;
	private bool _considerDefence;
	
	public DragonAttackUpAndReduceDamageStatus (int numOfTurn, int damgeUp, float reduceDamagePercent, int race, bool endTurnDamage, float endTurnAttackPercent, bool considerDefence, int element, int id, PlayerMonsterInstance playerMonster) {
		this.numOfTurn = numOfTurn;
		_damgeUp = damgeUp;
		_reduceDamagePercent = reduceDamagePercent;
		_race = race;
		_endTurnDamage = endTurnDamage;
		_endTurnAttackPercent = endTurnAttackPercent;
		_considerDefence = considerDefence;
		_element = element;
		this.id = id;
		_playerMonster = playerMonster;
	}
	
	//for save and load, same as __template
	public DragonAttackUpAndReduceDamageStatus(int[] saveArray, ref int saveArrayCounter) {
	}	

	public override void Activate() {
		foreach (PlayerMonsterInstance playerMonster in SkillInstance.lab.playerMonsterInstArray)
			if (Applies(playerMonster))
				playerMonster.damageMultipier *= 1 + _damgeUp / 100f;
		SkillInstance.alterToPlayerDamageEvent += functionCalledPlayerTakeDamage;
		SkillInstance.getHurtDamageEvent += StoreDamagePhease;
		SkillInstance.endWholeRoundEvent += Attack;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		foreach (PlayerMonsterInstance playerMonster in SkillInstance.lab.playerMonsterInstArray)
			if (Applies(playerMonster))
				playerMonster.damageMultipier /= 1 + _damgeUp / 100f;
		SkillInstance.alterToPlayerDamageEvent -= functionCalledPlayerTakeDamage;
		SkillInstance.getHurtDamageEvent -= StoreDamagePhease;
		SkillInstance.endWholeRoundEvent -= Attack;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// A team monster of the race and element (-1: any) the status raises.
	/// </summary>
	bool Applies(PlayerMonsterInstance playerMonster) {
		// Any negative race or element counts as any, not only -1.
		return (_race < 0 || playerMonster.race == _race) && (_element < 0 || playerMonster.element == _element);
	}
	
	void Attack() {
		EnemyInstance enemyInstance = battleScene.FirstAlive();
		// Example: storeDamage 2000 and _endTurnAttackPercent 0.5 give a 1000 strike. The sum is
		// cleared before the checks, so it never carries into the next round.
		float damage = storeDamage * _endTurnAttackPercent;
		storeDamage = 0;
		if (!_endTurnDamage || damage <= 0 || enemyInstance == null)
			return;
		if (_considerDefence)
			battleScene.DamageEnemy(_playerMonster, enemyInstance, damage, _playerMonster.element, AttackType.IsActiveSkillDamageDuringPuzzleRound);
		else
			battleScene.AlterToEnemyDamageForced(enemyInstance, damage);
	}
	
	//the functioncalled in battlemanager when attack
	public void StoreDamagePhease(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType) {
		// Hits with a null attacker, or without the default attack-type bit, are not stored.
		if (attacker != null && Applies(attacker) && (attackType & AttackType.DEFAULT_TYPE) != 0)
			storeDamage += damage;
	}
	
	// reduce damage, and take effect of reflect damage
	void functionCalledPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting){
		// Example: _reduceDamagePercent 0.25 turns an 800 hit into 600; a caller setting the
		// ignore-all-reduce bit gets the full hit.
		if ((ignoreReduceDamage & IgnoreDamageType.IGNORE_ALL_REDUCE_DAMGE) == 0)
			damage *= 1 - _reduceDamagePercent;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
