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
	
	void PerformEnemyAttackFunction()
	{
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
		accumulatedDamage = 0;
	}
	
	void EndWholeRoundFunction()
	{
		accumulatedDamage = 0;
	}
}
