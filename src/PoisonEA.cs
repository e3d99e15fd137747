/*
 * Marks this enemy as poisonous and starts the poison status. Activate puts a poison particle
 * under the enemy and a poison icon beside its HP number, choosing the stronger or the milder
 * prefabs by highLv. It then creates a PoisonEAStatus with numOfTurn 2, id 0, the damage share and
 * the icon prefab. DeActivate removes that status from the scene's round data.
 */
using UnityEngine;

public class PoisonEA : EnemyAttribute
{
	private EnemyInstance _enemyInstance;

	private float _damagePercentRelateToHP;
	
	private GameObject particleEffectGO;

	private GameObject hpEffectGO;
	private Transform[] particleArray;

	private bool highLv;

	PoisonEAStatus poisonStatus;
	
	public PoisonEA(float damagePercentRelateToHP, bool highLv)
	{
		// The share of a player monster's hp taken per poison hit; PoisonEAStatus applies it.
		_damagePercentRelateToHP = damagePercentRelateToHP;

		this.highLv = highLv;
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;


		if(highLv == true)
		{
			particleEffectGO = (GameObject) Resources.Load("Battle/GeneralPoisonEnemy01");

			GameObject particle = (GameObject) GameObject.Instantiate(particleEffectGO);
			particle.transform.parent = _enemyInstance.gameObject.transform;
			particle.transform.localPosition = new Vector3(0,0,0);
			NGUITools.SetActive(particle, true);

			hpEffectGO = (GameObject) Resources.Load("Battle/02_Poison_Icon");
			GameObject hpEffect = (GameObject) GameObject.Instantiate(hpEffectGO);

			hpEffect.transform.parent = _enemyInstance.hpNumber.gameObject.transform;
			hpEffect.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			// The icon sits 220 units right of the HP number, at scale 1.2.
			hpEffect.transform.localPosition = new Vector3(220,0,0);
			NGUITools.SetActive(hpEffect, true);
		}
		else
		{
			particleEffectGO = (GameObject) Resources.Load("Battle/GeneralPoisonEnemy02");
			
			GameObject particle = (GameObject) GameObject.Instantiate(particleEffectGO);
			particle.transform.parent = _enemyInstance.gameObject.transform;
			particle.transform.localPosition = new Vector3(0,0,0);
			NGUITools.SetActive(particle, true);

			hpEffectGO = (GameObject) Resources.Load("Battle/03_Mild_Poison_Icon");
			GameObject hpEffect = (GameObject) GameObject.Instantiate(hpEffectGO);

			hpEffect.transform.parent = _enemyInstance.hpNumber.gameObject.transform;
			hpEffect.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			hpEffect.transform.localPosition = new Vector3(220,0,0);
			NGUITools.SetActive(hpEffect, true);
		}

		// The prefab is passed so the status can reload it by name and show it on other enemies
		// with the same _id.
		poisonStatus = new PoisonEAStatus(2, 0, _enemyInstance, _damagePercentRelateToHP, hpEffectGO);
		poisonStatus.Activate();
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	void DeActivate()
	{
		_enemyInstance.battleScene.RemoveRoundAffectData(poisonStatus);
	}
}
