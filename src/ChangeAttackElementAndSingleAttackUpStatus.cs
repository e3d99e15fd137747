using UnityEngine;

/// <summary>
/// While in force, each player attack sets every team monster's element to _element and, in a
/// one-combo round, passes _damagePercent to the player damage multiplier. Each enemy attack gives
/// the monsters back their cards' elements.
/// </summary>
public class ChangeAttackElementAndSingleAttackUpStatus : PlayerStatus {
	private int _comboCount;
	private float _damagePercent;
	private int _element;
	
	
	public ChangeAttackElementAndSingleAttackUpStatus (int numOfTurn, int element, float damagePercent, int id) {
		this.numOfTurn = numOfTurn;
		_element = element;
		_damagePercent = damagePercent;
		this.id = id;
	}
	
	//for save and load, same as __template
	public ChangeAttackElementAndSingleAttackUpStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
		SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
		SkillInstance.performEnemyAttackEvent += performEnemyAttackFunc;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
		SkillInstance.performEnemyAttackEvent -= performEnemyAttackFunc;
		// This runs once more on ending, so elements set by the last player attack do not outlast
		// the status.
		performEnemyAttackFunc();
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	void PerformPlayerAttackFunc() {
		foreach (PlayerMonsterInstance playerMonster in SkillInstance.lab.playerMonsterInstArray)
			playerMonster.element = _element;
		// A round of a single combo hits harder.
		_comboCount = SkillInstance.lab.combo;
		// Rounds of zero combos, or of two and more, keep their damage as it is.
		if (_comboCount == 1)
			SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent);
	}
	
	/// <summary>
	/// The team's monsters take back their cards' elements.
	/// </summary>
	void performEnemyAttackFunc() {
		foreach (PlayerMonsterInstance playerMonster in SkillInstance.lab.playerMonsterInstArray)
			playerMonster.element = playerMonster.card.element;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
