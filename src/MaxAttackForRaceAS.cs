using UnityEngine;

/// <summary>
/// Raises the given races' attack to the maximum, scaled by damagePercent.
/// </summary>
public class MaxAttackForRaceAS : PlayerStatusActiveSkill {
	int[] _race; 
	float _damagePercent;
	
	public MaxAttackForRaceAS (int[] race, float damagePercent, int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
	}
}
