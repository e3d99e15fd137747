using UnityEngine;

/// <summary>
/// While in force, hooks the second player-attack event and applies _damagePercent to the damage of
/// each race in _race.
/// </summary>
public class MaxAttackForRacePlayerStatus : PlayerStatus {
	int[] _race;
	float _damagePercent;
	
	public MaxAttackForRacePlayerStatus (int[] race, float damagePercent, int numOfTurn, int id) {
		_race = race;
		_damagePercent = damagePercent;
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public MaxAttackForRacePlayerStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {
		SkillInstance.performPlayerAttack2Event += PerformPlayerAttack2Func;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.performPlayerAttack2Event -= PerformPlayerAttack2Func;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	void PerformPlayerAttack2Func() {
		// One call is made per listed race: a race listed twice gets the multiplier twice, and an
		// empty list does nothing.
		foreach (int race in _race)
			SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_damagePercent, null, race);
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
