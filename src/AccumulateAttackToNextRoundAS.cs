using UnityEngine;

/// <summary>
/// Carries this turn's attack into the next round.
/// </summary>
public class AccumulateAttackToNextRoundAS : PlayerStatusActiveSkill {
	public AccumulateAttackToNextRoundAS (int numOfTurn, int id) {
		activeSkillType = SkillDescription.AccumulateAttackToNextRoundAS;
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
		// The turn's combos, which raise its attack, are kept into the next turns.
		new SaveComboStatus(_numOfTurn, _id).Activate();
	}
}
