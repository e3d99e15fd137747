using UnityEngine;

/// <summary>
/// Applies the attack bonus only to monsters of the listed races.
/// </summary>
public class MaxAttackForRacePlayerStatus : PlayerStatus {
	int[] _race;
	float _damagePercent;
	
	public MaxAttackForRacePlayerStatus (int[] race, float damagePercent, int numOfTurn, int id) {
	}
	
	//for save and load, same as __template
	public MaxAttackForRacePlayerStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// Hooked to the second attack step, so it runs after the first attack changes.
	/// </summary>
	void PerformPlayerAttack2Func() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
