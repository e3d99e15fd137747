using UnityEngine;

/// <summary>
/// Stores the combo count so it can be put back after a turn ends.
/// </summary>
public class SaveComboStatus : PlayerStatus {
	private int _comboCount;
	
	public SaveComboStatus (int numOfTurn, int id) {
	}
	
	//for save and load, same as __template
	public SaveComboStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// saveCombo and SetCombo differ only in case; check which one a callback points to before
	/// renaming either.
	/// </summary>
	void saveCombo() {
	}
	
	void SetCombo() {
		// Copies the shared combo tracker's current value; it must run before the tracker is
		// reset, or zero is stored.
		_comboCount = ComboTracker.numCombo;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
