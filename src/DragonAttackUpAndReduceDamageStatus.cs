using UnityEngine;

/// <summary>
/// Status that raises attack, reduces incoming damage and stores damage dealt so a part of it can
/// be dealt again at the end of the turn.
/// </summary>
public class DragonAttackUpAndReduceDamageStatus : PlayerStatus {
	private int _damgeUp;
	private float _reduceDamagePercent;
	private float totalReduceDamagePercent;
	private float _endTurnAttackPercent;
	/// <summary>
	/// Damage collected during the turn by StoreDamagePhease and used later by Attack.
	/// </summary>
	private float storeDamage;
	
	private int _race;
	private int _element;
	private bool _endTurnDamage;
	private PlayerMonsterInstance _playerMonster;
	private bool _considerDefence;
	
	/// <summary>
	/// The player monster is kept so the end-of-turn attack can be made from it.
	/// </summary>
	public DragonAttackUpAndReduceDamageStatus (int numOfTurn, int damgeUp, float reduceDamagePercent, int race, bool endTurnDamage, float endTurnAttackPercent, bool considerDefence, int element, int id, PlayerMonsterInstance playerMonster) {
	}
	
	//for save and load, same as __template
	public DragonAttackUpAndReduceDamageStatus(int[] saveArray, ref int saveArrayCounter) {
	}	

	/// <summary>
	/// Hooks this status into the battle callbacks; DeActivate must undo every hook, or the effect
	/// continues after the status ends.
	/// </summary>
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// End-of-turn hit based on storeDamage times _endTurnAttackPercent; only meaningful when
	/// _endTurnDamage is set.
	/// </summary>
	void Attack() {
	}
	
	//the functioncalled in battlemanager when attack
	public void StoreDamagePhease(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType) {
	}
	
	// reduce damage, and take effect of reflect damage
	void functionCalledPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting){
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
