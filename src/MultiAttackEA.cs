/*
 * Gives this enemy extra attacks: before each attack it starts _hitNum − 1 more, each through
 * delayedEnemyAttacker2 with a 0.4 delay.
 */
using UnityEngine;

public class MultiAttackEA : EnemyAttribute
{
	private EnemyInstance _enemyInstance;
	private int _hitNum;
	
	public MultiAttackEA( int hitNum )
	{
		_hitNum = hitNum;
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		_enemyInstance.battleScene.AddBeforeAttackedFunction(EnemyAttack);
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	void DeActivate()
	{
		_enemyInstance.battleScene.RemoveBeforeAttackedFunction(EnemyAttack);
	}
	
	void EnemyAttack( EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime )
	{
		// E.g. _hitNum 3 starts 2 extra attacks; 1 or less starts none.
		for ( int i = 0; i < _hitNum-1; i++ )
		{
			StartCoroutine( delayedEnemyAttacker2( _enemyInstance, .4f ) );
		}
	}
}
