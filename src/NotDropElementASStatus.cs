/*
 * Registers a drop change through two delegates. The activate delegate sets a drop mask on the
 * board's appearance controller; the deactivate delegate removes the change and clears the mask.
 * DeActivate calls that deactivate delegate itself.
 */
using UnityEngine;

public class NotDropElementASStatus : PlayerStatus {
	int _element;
	ChangeDropChanceObject changeDropChanceObject;
	int[] canOnlyDropThisElement;
	
	public NotDropElementASStatus (int element, int numOfTurn, int id) {
		_element = element;
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public NotDropElementASStatus(int[] saveArray, ref int saveArrayCounter) {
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
	
	void DeactivateDelegate() {
		RemovePuzzleGemChanceController.RemoveElementDropChange(ref changeDropChanceObject);
		PuzzleManager.puzzleAppearanceControllerS.canOnlyDropThisElement = null;
	}
	
	void ActivateDelegate() {
		
		if(SetBattleScript.stageElement != 5) {
			// _element indexes this table to find the one mask entry set to 0; every other entry
			// is 1.
			int[] toBlockElement = new int[]{ 4,0,1,3,2,4 };	
			
			canOnlyDropThisElement = new int[PuzzleManager.MAX_ELEMENT];
			
			for(int i=0; i<canOnlyDropThisElement.Length; i++) {
				if(toBlockElement[_element] == i) {
					canOnlyDropThisElement[i] = 0;
				} else {
					canOnlyDropThisElement[i] = 1;
				}
			}
		} else {
			// On this stage element, a fixed mask is used whatever _element is, with only index 0
			// set to 0.
			canOnlyDropThisElement = new int[]{ 0,1,1,1,1,1 };	
		}
		PuzzleManager.puzzleAppearanceControllerS.canOnlyDropThisElement = canOnlyDropThisElement;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
