/*
 * While in force, hooks the player-attack event and passes the same _damgeUpPercent to the damage
 * multiplier each time; UseHptoAttack starts it too.
 */
using UnityEngine;

public class SaverPowerStatus : PlayerStatus {
	private float _damgeUpPercent;
	
	public SaverPowerStatus (int numOfTurn, float damgeUpPercent, int id) {
		this.numOfTurn = numOfTurn;
		_damgeUpPercent = damgeUpPercent;
		this.id = id;
	}
	
	//for save and load, same as __template
	public SaverPowerStatus(int[] saveArray, ref int saveArrayCounter) {
	}	

	public override void Activate() {
		SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	void PerformPlayerAttackFunc() {
		// The value goes in unchanged; LessBloodMoreAttackStatus, by contrast, scales its value by
		// missing HP first.
		SkillInstance.MultiplyPlayerDamageBeforeAttack(_damgeUpPercent);
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
