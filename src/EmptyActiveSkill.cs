/*
 * A skill whose Activate does nothing, leaving the battle unchanged.
 */
using UnityEngine;

public class EmptyActiveSkill : ActiveSkill
{
	public EmptyActiveSkill () {
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
	
}
