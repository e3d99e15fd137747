using UnityEngine;

/// <summary>
/// Turns heart drops into drops of the given element.
/// </summary>
public class DropHeartToDropOtherAS : PlayerStatusActiveSkill {
	float damagePercent;
	int _element;
	
	public DropHeartToDropOtherAS (int element, int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonsterInstance)
	{
	}
}
