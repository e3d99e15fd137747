using UnityEngine;

/// <summary>
/// Holds the drop-chance change and the drop mask so both can be removed on DeActivate.
/// </summary>
public class DropHeartToDropOtherASStatus : PlayerStatus {
	int _element;
	ChangeDropChanceObject changeDropChanceObject;
	int[] canOnlyDropThisElement;

	public DropHeartToDropOtherASStatus (int element, int numOfTurn, int id) {
	}	
	
	//for save and load, same as __template
	public DropHeartToDropOtherASStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {	
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// Removes the chance change and clears the shared drop mask; since the mask is shared, this
	/// also clears a mask set by another status.
	/// </summary>
	void DeactivateDelegate() {
		RemovePuzzleGemChanceController.RemoveElementDropChange(ref changeDropChanceObject);
		PuzzleManager.puzzleAppearanceControllerS.canOnlyDropThisElement = null;
	}
	
	void ActivateDelegate() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
