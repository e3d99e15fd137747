using System.Collections;
using UnityEngine;

public abstract partial class EnemyAttribute
{
	/// <summary>
	/// Coroutine an ability starts once it has taken over the enemy's attack.
	/// </summary>
	protected IEnumerator _DelayToStartProcessEnemyTurn()
	{
		yield break;
	}
}
