using UnityEngine;

/// <summary>
/// Stops the given element from dropping for a number of turns.
/// </summary>
public class NotDropElementAS : PlayerStatusActiveSkill {
	int _element;
	
	public NotDropElementAS (int element, int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
	}
}
