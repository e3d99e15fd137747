/*
 * While in force, each hurt-damage report heals the team by a share of that damage.
 */
using UnityEngine;

public class RecoverWhenAttackStatus : PlayerStatus {
	private float _damagePercent;
	
	public RecoverWhenAttackStatus (int numOfTurn, float damagePercent, int id) {
		this.numOfTurn = numOfTurn;
		_damagePercent = damagePercent;
		this.id = id;
	}

	//for save and load, same as __template
	public RecoverWhenAttackStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
		SkillInstance.getHurtDamageEvent += RecoverFromDamage;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.getHurtDamageEvent -= RecoverFromDamage;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
		
	void RecoverFromDamage (PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType) {
		// Example: a 1200 hit with _damagePercent 0.1 heals 120. Attacker, enemy, element and
		// attack type are not looked at, so every report heals.
		SkillInstance.lab.Recover(damage * _damagePercent, false);
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
