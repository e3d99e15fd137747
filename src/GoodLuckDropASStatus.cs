using UnityEngine;

public class GoodLuckDropASStatus : PlayerStatus {
	public GoodLuckDropASStatus (int numOfTurn, int id) {
	}
	
	//for save and load, same as __template
	public GoodLuckDropASStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {	
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// Runs when the finger is lifted, after the player's move.
	/// </summary>
	void FingerUpFunc() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
