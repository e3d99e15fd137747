/*
 * Before each player attack, passes the damage multiplier a percent that grows as the team's HP
 * falls.
 */
using UnityEngine;

public class LessBloodMoreAttackStatus : PlayerStatus {
	float _maxIncreasePercentMinusOne;
	
	public LessBloodMoreAttackStatus (float maxIncreasePercent, int numOfTurn, int id) {
		// Stored minus one, so at zero HP the percent passed is (maxIncreasePercent - 1) * 100.
		_maxIncreasePercentMinusOne = maxIncreasePercent - 1;
		this.numOfTurn = numOfTurn;
		this.id = id;
	}

	//for save and load, same as __template
	public LessBloodMoreAttackStatus(int[] saveArray, ref int saveArrayCounter) {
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

	void PerformPlayerAttackFunc(){
		Labyrinth lab = SkillInstance.lab;
		// Example: hp 300 of maxHp 1000 gives missing 0.7; with maxIncreasePercent 2, 1 * 0.7 *
		// 100 = 70 is passed.
		float missing = 1 - (float)lab.hp / lab.maxHp;
		// In percent, as the multiplier takes it.
		SkillInstance.MultiplyPlayerDamageBeforeAttack(_maxIncreasePercentMinusOne * missing * 100);
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {	
	}
}
