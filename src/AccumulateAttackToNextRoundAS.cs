using UnityEngine;

/// <summary>
/// Carries this turn's attack into the next round.
/// </summary>
public class AccumulateAttackToNextRoundAS : PlayerStatusActiveSkill {
	public AccumulateAttackToNextRoundAS (int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
	}
}
