using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enemy ability that caps incoming damage at one unless the attack is healing-based.
/// </summary>
public class AllDamage1ExceptRecover : EnemyAttribute
{
	private bool _haveRecoverAttackPassiveSkill;

	private float _adjustedMultiplier;

	private bool _considerOtherSkill;

	private RecoverAttackTS recoverAttackTS;

	private EnemyInstance _enemyInstance;

	private List<float> _magnitude;

	private GameObject HealBossEffect_Preb;

	private GameObject HealBossEffect_Preb2;

	private ParticleSystem HealBossEffect_PS;

	/// <summary>
	/// Public so other code can set it when this cap should not apply to a hit.
	/// </summary>
	public bool blockMakeDamage1;

	public AllDamage1ExceptRecover()
	{
	}

	public override void Activate(EnemyInstance enemyInstance)
	{
	}

	public override void DeActivate(ref bool skipEnd)
	{
	}

	public void DeActivate()
	{
	}

	/// <summary>
	/// Same damage-hook signature as the other abilities, with damage passed by ref.
	/// </summary>
	private void _theFunction(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
	}

	private void _theFunction2(float magnitude)
	{
	}

	/// <summary>
	/// Takes object so it can be passed as a general callback.
	/// </summary>
	public void PlayEffect(object obj)
	{
	}
}
