/*
 * Makes this enemy take exactly 1 damage from each player attack on it, while each positive change
 * passed through the static player-HP event hurts it by that amount and plays a heal effect on it.
 * Activate stores the enemy, loads the effect prefab and hooks both handlers, and DeActivate takes
 * them off. Setting blockMakeDamage1 lets attacks through at full damage.
 */
using System.Collections.Generic;
using UnityEngine;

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

	public bool blockMakeDamage1;

	public AllDamage1ExceptRecover()
	{
		_magnitude = new List<float>();
	}

	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		// The prefab is loaded once here, and PlayEffect clones it for each heal.
		HealBossEffect_Preb = (GameObject)Resources.Load("Battle/HealBossEffect");
		_enemyInstance.battleScene.modifyAttackValueDelegate += ModifyAttackValueFunc;
		SkillInstance.getAlterPlayerHPEvent += GetAlterPlayerHPFunc;
	}

	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}

	public void DeActivate()
	{
		_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;
		SkillInstance.getAlterPlayerHPEvent -= GetAlterPlayerHPFunc;
	}

	private void ModifyAttackValueFunc(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
		// Hits on other enemies pass through untouched.
		if (enemyInstance != _enemyInstance || blockMakeDamage1)
			return;
		// Both values are set, so a hit of 250 becomes 1.
		damage = 1;
		oldDamage = 1;
	}

	/// <summary>
	/// The team's heal (after the skills have changed it) hurts the enemy as much.
	/// </summary>
	private void GetAlterPlayerHPFunc(float magnitude)
	{
		// A zero or negative change, or a dead enemy, does nothing.
		if (magnitude <= 0 || !_enemyInstance.JIsAlive())
			return;
		// Each heal that hurt the enemy is kept, in order.
		_magnitude.Add(magnitude);
		// The cast drops the fraction, so a heal of 12.8 deals 12.
		_enemyInstance.GetHurt((int)magnitude);
		PlayEffect(magnitude);
	}

	/// <summary>
	/// Clones the heal effect at the enemy's centre and destroys it after TimeConfig.BEFOREDIETIME
	/// seconds.
	/// </summary>
	public void PlayEffect(object obj)
	{
		GameObject effect = (GameObject)Object.Instantiate(HealBossEffect_Preb);
		effect.transform.parent = _enemyInstance.transform;
		effect.transform.localPosition = Vector3.zero;
		HealBossEffect_PS = effect.GetComponent<ParticleSystem>();
		Object.Destroy(effect, TimeConfig.BEFOREDIETIME);
	}
}
