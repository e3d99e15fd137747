/*
 * Raises each team monster's temporary attack by _damagePercent of its value, and doubles dragons'
 * hits when _addCriticalHitToDragon is set. DeActivate takes off exactly the amounts that were
 * added.
 */
using UnityEngine;

public class RemoveAllCDAndDamageStatus : PlayerStatus {
	private int[] _addedAttack;
	private float _damagePercent;
	private bool _addCriticalHitToDragon;
	
	//for save and load, same as __template
	bool isRestoring = false;
	
	public RemoveAllCDAndDamageStatus (int numOfTurn, int id, float damagePercent, PlayerMonsterInstance playerMonster, bool addCriticalHitToDragon) {
		this.numOfTurn = numOfTurn;
		this.id = id;
		_damagePercent = damagePercent;
		_addCriticalHitToDragon = addCriticalHitToDragon;
	}
	
	//for save and load, same as __template
	public RemoveAllCDAndDamageStatus(int[] saveArray, ref int saveArrayCounter) {
	}	

	public override void Activate() {
		PlayerMonsterInstance[] team = SkillInstance.lab.playerMonsterInstArray;
		// While restoring, the attack is not added a second time.
		if (!isRestoring) {
			// Each monster's amount is kept, so the same numbers come off later even if its attack
			// has changed in between.
			_addedAttack = new int[team.Length];
			for (int i = 0; i < team.Length; i++) {
				// Example: temp attack 999 and _damagePercent 0.2 give 199.8, and the int cast
				// keeps 199.
				_addedAttack[i] = (int)(team[i].stats._TEMP_PHYS_ATK * _damagePercent);
				team[i].stats._TEMP_PHYS_ATK += _addedAttack[i];
			}
		}
		SkillInstance.alterToEnemyDamageEvent += AlterToEnemyDamageFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		PlayerMonsterInstance[] team = SkillInstance.lab.playerMonsterInstArray;
		for (int i = 0; i < team.Length; i++)
			team[i].stats._TEMP_PHYS_ATK -= _addedAttack[i];
		SkillInstance.alterToEnemyDamageEvent -= AlterToEnemyDamageFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage, int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting = false, int attackType = -1) {
		// A dragon's hit is a critical one: double.
		if (_addCriticalHitToDragon && attacker != null && attacker.race == (int)Monster.RacialType.DRAGON)
			damage *= 2;
	}
	
	void PerformPlayerAttackFunc() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
