using UnityEngine;

/// <summary>
/// Stores the combo count so it can be put back after a turn ends.
/// </summary>
public class SaveComboStatus : PlayerStatus {
	private int _comboCount;
	
	public SaveComboStatus (int numOfTurn, int id) {
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public SaveComboStatus(int[] saveArray, ref int saveArrayCounter) {
		load(saveArray, ref saveArrayCounter);
		_comboCount = saveArray[saveArrayCounter++];
	}	
	
	/// <summary>
	/// Each round's end keeps the combo (StoreCombo), each player's round starts from it (RestoreCombo).
	/// </summary>
	public override void Activate() {
		SkillInstance.endWholeRoundEvent += StoreCombo;
		SkillInstance.startProcessPlayerRoundEvent += RestoreCombo;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.endWholeRoundEvent -= StoreCombo;
		SkillInstance.startProcessPlayerRoundEvent -= RestoreCombo;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	/// <summary>
	/// Puts the kept combo back on the tracker for the round starting.
	/// </summary>
	void RestoreCombo() {
		ComboTracker.numCombo = _comboCount;
	}
	
	void StoreCombo() {
		// Copies the shared combo tracker's current value; it must run before the tracker is
		// reset, or zero is stored.
		_comboCount = ComboTracker.numCombo;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
		base.Save(saveArray, ref saveArrayCounter);
		saveArray[saveArrayCounter++] = _comboCount;
	}
}
