using UnityEngine;

/// <summary>
/// Gives better gem drops for a number of turns.
/// </summary>
public class GoodLuckDropAS : PlayerStatusActiveSkill {
	public GoodLuckDropAS (int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
	}
}
