using System.Collections;
using UnityEngine;

/// <summary>
/// Enemy attribute that stores the damage it takes and returns a share of it on its next attack.
/// </summary>
public class RetributeEA : EnemyAttribute
{
	private EnemyInstance _enemyInstance;
	
	private float accumulatedDamage;
	private float _damagePercent;
	
	public RetributeEA( float damagePercent)
	{
		_damagePercent = damagePercent;
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		
		_enemyInstance.enemyData.pmiHurt += GetHurtDamageFunc;
		
		_enemyInstance.battleScene.AddBeforeAttackedFunction(PerformEnemyAttackFunction);
		_enemyInstance.battleScene.AddFunctionToAfterProcessPlayerRoundFunc(EndWholeRoundFunction);
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	public void DeActivate()
	{
		_enemyInstance.enemyData.pmiHurt -= GetHurtDamageFunc;
		
		_enemyInstance.battleScene.RemoveBeforeAttackedFunction(PerformEnemyAttackFunction);
		_enemyInstance.battleScene.RemoveFunctionToAfterProcessPlayerRoundFunc(EndWholeRoundFunction);
	}
	
	void GetHurtDamageFunc(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType)
	{
		// Each hit adds its value from getPMIHurt with the -2 argument.
		accumulatedDamage += _enemyInstance.enemyData.getPMIHurt( damage, -2, attacker );
	}
	
	void PerformEnemyAttackFunction(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
	{
		// The delayed moves return the total stored until now.
		float accumulatedDamage = this.accumulatedDamage;
		float additionalAmount = ((0.08f) + (0.01f));
		
		StartCoroutine(delayedEnemyDo2( _enemyInstance, additionalAmount, (pmi, e, c) =>
		                                   {
			meshCombineAction( pmi, e, c );
		}, (pmi, e, c) =>
		                                   {
			StartCoroutine(delayedEnemyDo2( _enemyInstance, .01f, (_pmi, _e, _c) =>
			                                   {
				_onePointPass( _pmi, _e, _c );
			}, (_pmi, _e, _c) =>
			                                   {
				int _numParticlesPerMove = 3;
				
				// The stored total is split into particles: 98% on the outgoing move and 1% on
				// each heal move.
				StartCoroutine(_createAccumMove( _pmi, _e, (_e._origin.transform.position - (_e.gemShow.createCenterPosition() + battleScene.transform.position)) / (_numParticlesPerMove + 1), _numParticlesPerMove, accumulatedDamage * 0.98f, 0.7f, StatusConstants._2OutArmyParticle, accumulatedDamage, false, (E)=>{}));
				StartCoroutine(_createAccumMove( _pmi, _e, (_e._origin.transform.position - (_e.gemShow.createCenterPosition() + battleScene._sgu.transform.position)) / (_numParticlesPerMove + 1), _numParticlesPerMove, accumulatedDamage * 0.01f, 0.7f, StatusConstants._2PurpleHealParticle, 0, false, (E)=>{}));
				
				StartCoroutine(_createAccumMove( _pmi, _e, (_pmi._standby.transform.position - (_e.gemShow.createCenterPosition() + battleScene.transform.position)) / (_numParticlesPerMove + 1), _numParticlesPerMove, accumulatedDamage * 0.01f, 0.7f, StatusConstants._2GreenHealParticle, 0, false, (E)=>{}));
				
				// The return damage is _damagePercent of the stored total, applied after
				// (3+1)*0.025 + 0.2 + 0.7 = 1.0 seconds.
				StartCoroutine(delayedEnemyDo2( _enemyInstance, (_numParticlesPerMove + 1) * 0.025f + 0.2f + 0.7f, setDamageWithDefenseCalculationAndComboLogic, _damagePercent * accumulatedDamage));
			}));
		}));
		
		// The total is cleared after every attack and again at round end, so nothing carries over
		// into the next round.
		this.accumulatedDamage = 0;
	}
	
	void EndWholeRoundFunction()
	{
		accumulatedDamage = 0;
	}

	/// <summary>
	/// After delay seconds, for the team's leader and the enemy: the first step, then the next.
	/// </summary>
	IEnumerator delayedEnemyDo2(EnemyInstance enemyInstance, float delay, System.Action<PlayerMonsterInstance, EnemyInstance, float> first, System.Action<PlayerMonsterInstance, EnemyInstance, float> then)
	{
		yield return new WaitForSeconds(delay);
		first(SkillInstance.lab.playerMonsterInstArray[0], enemyInstance, delay);
		then(SkillInstance.lab.playerMonsterInstArray[0], enemyInstance, delay);
	}

	/// <summary>
	/// After delay seconds, the enemy's action with the amount.
	/// </summary>
	IEnumerator delayedEnemyDo2(EnemyInstance enemyInstance, float delay, System.Action<EnemyInstance, float> action, float amount)
	{
		yield return new WaitForSeconds(delay);
		action(enemyInstance, amount);
	}

	/// <summary>
	/// The enemy gathers the damage it stored: its image shakes.
	/// </summary>
	void meshCombineAction(PlayerMonsterInstance playerMonster, EnemyInstance enemyInstance, float time)
	{
		enemyInstance.StartCoroutine(enemyInstance.AnimateGettingHurt(time));
	}

	/// <summary>
	/// The stored damage passes the board's centre on its way: its art is not in the build.
	/// </summary>
	void _onePointPass(PlayerMonsterInstance playerMonster, EnemyInstance enemyInstance, float time)
	{
	}

	/// <summary>
	/// The particles of a move (named by their kind) go from the board's centre by step, one step
	/// each time / (number + 1) seconds, then end.
	/// </summary>
	IEnumerator _createAccumMove(PlayerMonsterInstance playerMonster, EnemyInstance enemyInstance, Vector3 step, int number, float amount, float time, StatusConstants particle, float damage, bool loop, System.Action<GameObject> onEnd)
	{
		GameObject go = new GameObject(particle.ToString());
		go.transform.position = enemyInstance.gemShow.createCenterPosition() + battleScene.transform.position;
		for (int i = 0; i <= number; i++)
		{
			go.transform.position += step;
			yield return new WaitForSeconds(time / (number + 1));
		}
		onEnd(go);
		Object.Destroy(go);
	}

	/// <summary>
	/// The returned damage hits the team, through its defence (the skills that change the damage).
	/// </summary>
	void setDamageWithDefenseCalculationAndComboLogic(EnemyInstance enemyInstance, float damage)
	{
		battleScene.MakePlayerGetHurt(enemyInstance, damage, enemyInstance.enemyData.element, true, false);
	}
}
