using UnityEngine;

/// <summary>
/// Status that changes the attack element and boosts single-target damage; the old element must
/// come back on DeActivate.
/// </summary>
public class ChangeAttackElementAndSingleAttackUpStatus : PlayerStatus {
	private int _comboCount;
	private float _damagePercent;
	private int _element;
	
	
	public ChangeAttackElementAndSingleAttackUpStatus (int numOfTurn, int element, float damagePercent, int id) {
	}
	
	//for save and load, same as __template
	public ChangeAttackElementAndSingleAttackUpStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
	}
	
	public override void DeActivate() {
	}
	
	/// <summary>
	/// Runs before a player attack to set the element and damage; performEnemyAttackFunc handles
	/// the enemy turn.
	/// </summary>
	void PerformPlayerAttackFunc() {
	}
	
	void performEnemyAttackFunc() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
