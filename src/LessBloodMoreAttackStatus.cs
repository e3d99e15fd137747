using UnityEngine;

public class LessBloodMoreAttackStatus : PlayerStatus {
	/// <summary>
	/// Stored as max minus one so the bonus can be scaled by missing HP, for example max 2.0 gives
	/// 1.0, so at 0 HP the multiplier is 2.0 and at full HP 1.0.
	/// </summary>
	float _maxIncreasePercentMinusOne;
	
	public LessBloodMoreAttackStatus (float maxIncreasePercent, int numOfTurn, int id) {
	}

	//for save and load, same as __template
	public LessBloodMoreAttackStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}

	/// <summary>
	/// Works out the bonus from current HP just before each player attack.
	/// </summary>
	void PerformPlayerAttackFunc(){
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {	
	}
}
