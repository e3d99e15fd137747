using UnityEngine;

/// <summary>
/// Enemy ability that limits damage to stronger attacks and shows a shield while active.
/// </summary>
public class OnlyLv2CanDamage : EnemyAttribute
{
	private EnemyInstance _enemyInstance;

	private float effectScale;

	private GameObject sheild;

	private GameObject lv2CanAttack_go;

	private bool _useDiablo;

	private GameObject sheild_preb;

	private GameObject lv2CanAttack_preb;

	private bool canDamage;

	/// <summary>
	/// useDiablo is stored in _useDiablo for later use by this ability.
	/// </summary>
	public OnlyLv2CanDamage(bool useDiablo)
	{
	}

	public override void Activate(EnemyInstance enemyInstance)
	{
	}

	public override void DeActivate(ref bool skipEnd)
	{
	}

	/// <summary>
	/// Parameterless overload, distinct from the override that takes skipEnd.
	/// </summary>
	public void DeActivate()
	{
	}

	/// <summary>
	/// Matches the damage-hook signature; damage and oldDamage are passed by ref so the hook can
	/// change them.
	/// </summary>
	private void _theFunction(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
	}

	private void Effect(ActiveSkill activeSkill = null)
	{
	}

	private void Effect3()
	{
	}

	private void Efefct2(ref float delayTime)
	{
	}

	private void RemoveEffect()
	{
	}
}
