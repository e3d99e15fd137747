using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle an enemy takes part in, with the hooks enemy abilities attach to.
/// </summary>
public class BattleScene : MonoBehaviour
{
	public BattleBackground battleBackground;

	/// <summary>
	/// Called on the damage of an attack, which the handlers may change.
	/// </summary>
	public VoidDelegateRefFloatSS modifyAttackValueDelegate;

	List<EnemyInstance> _roundAffectDatas = new List<EnemyInstance>();

	List<VoidDelegateEIBoolRefFloat> _beforeAttackedFunctions = new List<VoidDelegateEIBoolRefFloat>();

	List<VoidDelegateEIBoolRefFloat> _canEnemyAttackFunctions = new List<VoidDelegateEIBoolRefFloat>();

	public void addRoundAffectData(EnemyInstance enemyInstance)
	{
		_roundAffectDatas.Add(enemyInstance);
	}

	public void AddBeforeAttackedFunction(VoidDelegateEIBoolRefFloat function)
	{
		_beforeAttackedFunctions.Add(function);
	}

	public void RemoveBeforeAttackedFunction(VoidDelegateEIBoolRefFloat function)
	{
		_beforeAttackedFunctions.Remove(function);
	}

	public void AddCanEnemyAttackFunction(VoidDelegateEIBoolRefFloat function)
	{
		_canEnemyAttackFunctions.Add(function);
	}

	public void RemoveCanEnemyAttackFunction(VoidDelegateEIBoolRefFloat function)
	{
		_canEnemyAttackFunctions.Remove(function);
	}

	public void MakePlayerGetHurt(int damage, int element, bool directAttack, bool isTesting)
	{
	}

	/// <summary>
	/// A delayed call on this scene's object; the caller sets it up.
	/// </summary>
	public DelayedFuncCallWithOdinReference _DelayedFuncCall(int index)
	{
		return gameObject.AddComponent<DelayedFuncCallWithOdinReference>();
	}

	public IEnumerator _setMonsterPosition(Transform target, float x, float y, float time, float delay, EnemyInstance enemyInstance)
	{
		yield break;
	}
}
