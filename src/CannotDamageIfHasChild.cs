/*
 * Keeps this enemy from taking damage while any of its four summons lives, and lets it hit the
 * team alone once none does. Activate takes the four enemy instances from battleBackground's
 * teamSummon1 to teamSummon4, puts a Summon prefab under each and registers
 * PerformEnemyAttackFunction. That function counts summons whose hp and oldhp are both nonzero.
 * With none, it animates hurt, hurts the team and starts the delayed enemy turn; otherwise it
 * hooks ModifyAttackValueFunc, which zeroes damage while any summon counts. The counter is shared
 * by these methods and ActivateForOther.
 */
using UnityEngine;

public class CannotDamageIfHasChild : EnemyAttribute
{
	private EnemyInstance _enemyInstance;
	
	private EnemyInstance[] _children;
	private int childrenCounter;

	bool delaytime;

	private GameObject summon_Preb;
	private GameObject[] summon_GO;
	private Summon[] summon_instance;
	private bool[] isHere;

	private bool enabled1Damage;
	
	public CannotDamageIfHasChild()
	{
	}
	
	public override void ActivateForOther()
	{
		// Uses childrenCounter as the last count left it, as an index into the Summon array.
		summon_instance[childrenCounter].isEnabled = false;
		_enemyInstance.battleScene.addRoundAffectData(_enemyInstance);
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		
		// Four fixed slots; each must hold an enemy instance, because the loop below parents a
		// Summon under every one.
		_children = new EnemyInstance[4];
		_children[0] = _enemyInstance.battleScene.battleBackground.teamSummon1.enemyInstance;
		_children[1] = _enemyInstance.battleScene.battleBackground.teamSummon2.enemyInstance;
		_children[2] = _enemyInstance.battleScene.battleBackground.teamSummon3.enemyInstance;
		_children[3] = _enemyInstance.battleScene.battleBackground.teamSummon4.enemyInstance;

		summon_Preb = (GameObject) Resources.Load ("Battle/Summon");
		summon_GO = new GameObject[4];
		summon_instance = new Summon[4];
		isHere = new bool[4];

		for(int i = 0; i < _children.Length; i++)
		{
			summon_GO[i] = (GameObject) GameObject.Instantiate(summon_Preb);
			NGUITools.SetActive(summon_GO[i], true);
			summon_instance[i] = summon_GO[i].GetComponent<Summon>();
			summon_GO[i].transform.parent = _children[i].gameObject.transform;
			summon_GO[i].transform.localPosition = new Vector3(0,0, 0);

			isHere[i] = true;
		}

		_enemyInstance.battleScene.AddBeforeAttackedFunction(PerformEnemyAttackFunction);
			
		enabled1Damage = true;
	}

	void CheckChildDeadTime()
	{
		for(int i = 0; i < _children.Length; i++)
		{
			// Only a summon with oldhp above 0 and below hp is passed on; e.g. hp 100 and oldhp 40
			// call TakeDamage(40).
			if(_children[i].enemyData.oldhp > 0 && _children[i].enemyData.oldhp < _children[i].enemyData.hp)
			{
				summon_instance[i].TakeDamage(_children[i].enemyData.oldhp);
			}
		}
	}

	void ModifyAttackValueFunc( PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1 )
	{
		// When all four hp values are zero, damage is forced to exactly 1 and the hook removes
		// itself. Only the hits on this enemy count, not those on its summons.
		if (enemyInstance != _enemyInstance)
			return;
		if(_children[0].enemyData.hp != 0 || _children[1].enemyData.hp != 0 ||
		   _children[2].enemyData.hp != 0 || _children[3].enemyData.hp != 0)
		{
			childrenCounter = 0;

			for(int i = 0; i < 4; i++)
			{
				// A summon counts only when both values are nonzero, so one with hp 50 and oldhp 0
				// is not counted.
				if(_children[i].enemyData.hp != 0 && _children[i].enemyData.oldhp != 0)
				{
					childrenCounter += 1;
				}
			}

			if(childrenCounter == 0)
			{
				damage = damage * 1;
				// oldDamage is taken from damage after damage was changed, so both end equal.
				oldDamage = damage * 1;
			}
			else
			{
				damage = damage * 0;
				oldDamage = damage * 0;
			}

			// Disables the Summon at the index equal to the number of living summons (none while
			// all four live).
			if (childrenCounter < summon_instance.Length)
				summon_instance[childrenCounter].isEnabled = false;

			_enemyInstance.battleScene.addRoundAffectData(_enemyInstance);

		}
		else
		{
			damage = 1;
			oldDamage = 1;

			// Only this branch unhooks; in the others the hook stays until the next hit on this
			// enemy.
			_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;
		}
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	public void DeActivate()
	{
		_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;

		_enemyInstance.battleScene.RemoveBeforeAttackedFunction(PerformEnemyAttackFunction);
	}

	void PerformEnemyAttackFunction(EnemyInstance enemyInstance, ref bool canAttack, ref float additionalSeparateTime)
	{
		childrenCounter = 0;

		for(int i = 0; i < 4; i++)
		{
			if(_children[i].enemyData.hp != 0 && _children[i].enemyData.oldhp != 0)
			{
				childrenCounter += 1;
			}
		}

		if(childrenCounter == 0)
		{
			// Indices 1 to 4 go through LevelEditorLittleBattleLayoutScript to find the enemies to
			// animate.
			for(int i = 1; i <= 4; i++)
				_enemyInstance.battleScene.StartCoroutine(LevelEditorLittleBattleLayoutScript.
			                                          _EnemyIndexToEnemyInstance(i).AnimateGettingHurt(0.1f));
			
			_enemyInstance.battleScene.MakePlayerGetHurt( _enemyInstance.enemyData.enemyAttack, 0, false, false);

			_enemyInstance.enemyImage.StartCoroutine(_DelayToStartProcessEnemyTurn());
		}
		else
		{
			// Removing before adding leaves one subscription however often this runs.
			_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;
			_enemyInstance.battleScene.modifyAttackValueDelegate += ModifyAttackValueFunc;

			// Adds one second to the pause before the attack.
			additionalSeparateTime += 1;
		}
	}
}
