using UnityEngine;

/// <summary>
/// Enemy ability that takes damage only from the element opposite its current one.
/// </summary>
public class CanDamageWithOppositeElementOnly : EnemyAttribute
{
	private EnemyInstance _enemyInstance;

	private bool isAttackTurn;

	private GameObject elementIcon_GO;

	private Transform elementIcon_T;

	private GameObject elementState_GO;

	private GameObject elementState_Preb;

	private GameObject elementIcon_Preb;

	private GameObject changeElement_Preb;

	private GameObject elementPlayParticle_GO;

	private Transform[] elementStateParticle_T;

	/// <summary>
	/// Current element; written by Save and read back by Load.
	/// </summary>
	private int currentElement;

	private ParticleSystem element_PS;

	private tk2dSprite eI_tk2ds;

	private float alpha;

	public CanDamageWithOppositeElementOnly()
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
	/// This is the only ability here that overrides Save and Load; the order in Load must match the
	/// order written here.
	/// </summary>
	public override void Save(int[] saveArray, ref int saveArrayCounter)
	{
	}

	public override void Load(int[] saveArray)
	{
	}

	private void _theFunction(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
	}

	/// <summary>
	/// The ref parameters let this hook change the enemy's attack and its timing.
	/// </summary>
	private void _theFunction3(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
	{
	}

	public void DoPlayParticleEffect(EnemyInstance enemyInstance, int element)
	{
	}

	public void EffectUpdate()
	{
	}

	public void EffectUpdate2()
	{
	}
}
