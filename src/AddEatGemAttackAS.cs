using UnityEngine;

/// <summary>
/// Adds an extra attack, scaled by damagePercent, when gems are cleared.
/// </summary>
public class AddEatGemAttackAS : PlayerStatusActiveSkill {
	float damagePercent;
	
	public AddEatGemAttackAS (float damagePercent, int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
	}
}
