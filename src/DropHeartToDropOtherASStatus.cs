using UnityEngine;

/// <summary>
/// Holds the drop-chance change and the drop mask so both can be removed on DeActivate.
/// </summary>
public class DropHeartToDropOtherASStatus : PlayerStatus {
	int _element;
	ChangeDropChanceObject changeDropChanceObject;
	int[] canOnlyDropThisElement;

	public DropHeartToDropOtherASStatus (int element, int numOfTurn, int id) {
		_element = element;
		this.numOfTurn = numOfTurn;
		this.id = id;
	}	
	
	//for save and load, same as __template
	public DropHeartToDropOtherASStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {	
		changeDropChanceObject = new ChangeDropChanceObject(ActivateDelegate, DeactivateDelegate, 0);
		RemovePuzzleGemChanceController.AddElementDropChange(changeDropChanceObject);
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		DeactivateDelegate();
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// Removes the chance change and clears the shared drop mask; since the mask is shared, this
	/// also clears a mask set by another status.
	/// </summary>
	void DeactivateDelegate() {
		RemovePuzzleGemChanceController.RemoveElementDropChange(ref changeDropChanceObject);
		PuzzleManager.puzzleAppearanceControllerS.canOnlyDropThisElement = null;
	}
	
	/// <summary>
	/// The heart's share of the drops goes to the element: the others drop as before, hearts not at
	/// all.
	/// </summary>
	void ActivateDelegate() {
		canOnlyDropThisElement = new int[PuzzleManager.MAX_ELEMENT];
		for (int i = 0; i < canOnlyDropThisElement.Length; i++)
			canOnlyDropThisElement[i] = 1;
		canOnlyDropThisElement[ConfigPuzzle.HEART] = 0;
		canOnlyDropThisElement[_element]++;
		PuzzleManager.puzzleAppearanceControllerS.canOnlyDropThisElement = canOnlyDropThisElement;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
