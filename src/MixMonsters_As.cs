using UnityEngine;

/// <summary>
/// Takes no arguments, so any damage settings come from inside the class.
/// </summary>
public class MixMonsters_As : ActiveSkill {
	private float _damagePercent;
	private bool _considerDefence;
	public MixMonsters_As () {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
