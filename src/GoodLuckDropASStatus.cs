using UnityEngine;

public class GoodLuckDropASStatus : PlayerStatus {
	public GoodLuckDropASStatus (int numOfTurn, int id) {
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public GoodLuckDropASStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {	
		SkillInstance.fingerUpEvent += FingerUpFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.fingerUpEvent -= FingerUpFunc;
		PuzzleManager.puzzleAppearanceControllerS.dropLv2 = false;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// Runs when the finger is lifted, after the player's move.
	/// </summary>
	void FingerUpFunc() {
		// The gems that drop after the move come at level 2.
		PuzzleManager.puzzleAppearanceControllerS.dropLv2 = true;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
