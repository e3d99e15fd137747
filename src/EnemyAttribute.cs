/*
 * Base for enemy attributes: each one hooks itself in Activate, and DeActivate, ActivateForOther,
 * Save and Load do nothing unless overridden.
 */
using UnityEngine;

public abstract partial class EnemyAttribute
{
	public static EnemyAttributeDelegate[] initEnemyAttribute;

	public abstract void Activate(EnemyInstance enemyInstance);

	public virtual void DeActivate(ref bool skipEnd)
	{
	}

	public virtual void ActivateForOther()
	{
	}

	public virtual void Save(int[] saveArray, ref int saveArrayCounter)
	{
	}

	public virtual void Load(int[] saveArray)
	{
	}
}
