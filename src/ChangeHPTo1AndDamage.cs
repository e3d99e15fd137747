using UnityEngine;

/// <summary>
/// Sets HP to 1 and deals damage scaled by damagePercent.
/// </summary>
public class ChangeHPTo1AndDamage : ActiveSkill { //playerstatus skill or enemy skill
	private float _damagePercent;
	
	public ChangeHPTo1AndDamage (float damagePercent) {
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
