/*
 * Doubles this enemy's attack once a hit leaves its hp below a set share of its max hp, and drives
 * a field particle effect. Activate hooks GetHurtDamageFunc on pmiHurt and instantiates the field
 * particle, binding its FieldAnimation to the scene's BattleScene. Level 2 registers EnemyAttack
 * before attacks, while the other level adds a battle status showing the enemy. Each EnemyAttack
 * runs the smoke loop, performs an attack and hooks AlterToPlayerDamageFunction for one damage
 * value. Through CalculateDamage, that function can double the attack again after a delay and, at
 * Level 2, arm the doubled hits per turn.
 */
using System.Collections;
using UnityEngine;
using BattleScript = BattleScene;

public class IncreaseAttackWhenLowHPEA : EnemyAttribute
{
	private EnemyInstance _enemyInstance;

	private float rate;
	private float speed;
	private float alphaPercent;
	private float life;
	private float size;

	private bool _isLevel2;
	
	private float _doubleAttackWhenBloodIsLowerThan;
	
	private FieldAnimation fieldAnimate;
	
	private GameObject fieldEffect;
	
	public IncreaseAttackWhenLowHPEA(bool isLevel2, float doubleAttackWhenBloodIsLowerThan)
	{
		_isLevel2 = isLevel2;
		// A share of max hp, e.g. 0.3; GetHurtDamageFunc compares against it.
		_doubleAttackWhenBloodIsLowerThan = doubleAttackWhenBloodIsLowerThan;
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		
		_enemyInstance.enemyData.pmiHurt += GetHurtDamageFunc;

		fieldEffect = (GameObject) Resources.Load("Battle/FieldParticle");
		GameObject effectFieldAnimObject = (GameObject) GameObject.Instantiate(fieldEffect);
		fieldAnimate = effectFieldAnimObject.GetComponent<FieldAnimation>();
		// Looked up in the scene by type; BattleScript is an alias of BattleScene.
		BattleScript battleScene = GameObject.FindObjectOfType(typeof(BattleScript)) as BattleScript; 
		fieldAnimate.battleScene = battleScene;
		fieldAnimate.hit = 1;

		if(_isLevel2 == true)
		{
			_enemyInstance.battleScene.AddBeforeAttackedFunction(EnemyAttack);
		}
		else
		{
			BattleStatusScript _bss = _enemyInstance.battleScene.addStatus( getNewAvailableStatusId(), true);
			
			PlayerMonsterData _pmd = new PlayerMonsterData();
			// Slot 0 shows a monster data carrying the enemy's hp; slots 1 and 2 show enemy data
			// fetched by id.
			_pmd.hp = _enemyInstance.enemyData.hp;
			_bss.setDisplayMonster( 0, _pmd );
			_bss.setDisplayMonster( 1, EnemyDataContainer.instance.getEnemyData(2012002) );
			_bss.setDisplayMonster( 2, EnemyDataContainer.instance.getEnemyData(2012003) );
			_bss.setTextKey(1);
		}



	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	void DeActivate()
	{
		if(_isLevel2 == true)
		{
			_enemyInstance.battleScene.RemoveBeforeAttackedFunction(EnemyAttack);
		}
		
		// GetHurtDamageFunc may already have unhooked itself.
		_enemyInstance.enemyData.pmiHurt -= GetHurtDamageFunc;
	}
	
	void EnemyAttack( EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
	{

		_enemyInstance.battleScene.StartCoroutine(fieldAnimate.smokeParticle_Loop());

		EffectChange();

		_enemyInstance.battleScene.DoAttackUtilWithoutStart( _enemyInstance.apGeneralMock, _enemyInstance, 30 );

		// Hooked at every enemy attack and removed after its first call.
		_enemyInstance.enemyData.pmiAlterToPlayerDamage += AlterToPlayerDamageFunction;
	}
	
	/// <summary>
	/// Once a hit leaves the enemy's hp below its share _doubleAttackWhenBloodIsLowerThan, its attack
	/// doubles, for good.
	/// </summary>
	void GetHurtDamageFunc(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType)
	{
		// E.g. maxHp 1000 and share 0.3 set a line of 300: hp 299 doubles an attack of 120 to 240,
		// while hp 300 leaves it alone.
		if (enemyInstance.enemyData.hp >= enemyInstance.enemyData.maxHp * _doubleAttackWhenBloodIsLowerThan)
			return;
		enemyInstance.enemyData.enemyAttack *= 2;
		// Unhooks, so this path doubles the attack only once.
		_enemyInstance.enemyData.pmiHurt -= GetHurtDamageFunc;
	}

	/// <summary>
	/// A status id not in use.
	/// </summary>
	int getNewAvailableStatusId()
	{
		return BattleStatusContainer.instance.getAvailableId();
	}

	/// <summary>
	/// A moment after the hit, the low-hp attack attaches: the enemy's attack doubles.
	/// </summary>
	IEnumerator delayAttachPas()
	{
		// Waits TimeConfig.SPERATE_ENEMYATTACK seconds before doubling.
		yield return new WaitForSeconds(TimeConfig.SPERATE_ENEMYATTACK);
		_enemyInstance.enemyData.enemyAttack *= 2;
	}

	/// <summary>
	/// At its next attack the enemy hits twice.
	/// </summary>
	void attachTwoDir()
	{
		// Bumps the double-hit status counter, then starts one more attack 0.4 seconds later.
		_enemyInstance.battleScene.s_AddStatusCounter[(int) StatusConstants.hitPerTurnDoubleStatus]++;
		StartCoroutine(delayedEnemyAttacker2(_enemyInstance, .4f));
	}

	void EffectChange()
	{
		Vector3 originalScale = fieldEffect.transform.localScale;
		
		// No touch gives scale 1, a touch that has just begun gives 0.5, and any other touch keeps
		// the prefab's own scale.
		if (Input.touchCount == 0)
		{
			originalScale = new Vector3(1f,1f,1f);
		}
		else if((Input.touchCount > 0) && (Input.GetTouch(0).phase == TouchPhase.Began))
		{
			originalScale = new Vector3(0.5f,0.5f,0.5f);
		}
		
		// E.g. scale 0.5 gives speed 30, alphaPercent 0.5, size 0.5, life 120 and rate 25.
		speed = originalScale.x * 60;
		alphaPercent = originalScale.x;
		size = originalScale.x;
		life = 60/ (originalScale.x) ;
		rate = 50 * originalScale.x;
	}
	
	void AlterToPlayerDamageFunction(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
	{
		CalculateDamage(ref damage, enemyInstance);

		_enemyInstance.enemyData.pmiAlterToPlayerDamage -= AlterToPlayerDamageFunction;
	}
	
	void CalculateDamage(ref float damage, EnemyInstance enemyInstance)
	{
		// True when hp has dropped below oldhp.
		bool checkHp = enemyInstance.enemyData.hp < enemyInstance.enemyData.oldhp;
		
		// E.g. hp 150, oldhp 400 and damage 200 start the delayed doubling.
		if(enemyInstance.enemyData.hp < damage && checkHp == true)
		{
			_enemyInstance.battleScene.StartCoroutine(delayAttachPas());
			
			if (_isLevel2 == true)
			{
				_enemyInstance.battleScene.s_AddStatusCounter[(int) StatusConstants.hitPerTurnDoubleStatus] = 0;
				
				// Each pass adds another restore function that clears the counter again.
				_enemyInstance.battleScene.AddFunctionToRestoreDataFunc(() =>
				                {
					_enemyInstance.battleScene.s_AddStatusCounter[(int) StatusConstants.hitPerTurnDoubleStatus] = 0;
				});

				// Replaces any function already stored there.
				_enemyInstance.battleScene.normalAPRunOnetimeFunc = attachTwoDir;
			}
		}
	}
}
