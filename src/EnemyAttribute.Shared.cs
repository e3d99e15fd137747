using System.Collections;
using UnityEngine;

public abstract partial class EnemyAttribute
{
	/// <summary>
	/// The attribute of each Enemy.Characteristic (None has none), with its figures.
	/// </summary>
	static EnemyAttribute()
	{
		initEnemyAttribute = new EnemyAttributeDelegate[]
		{
			null,
			() => new OnlyLv2CanDamage(false),
			() => new AllDamage1ExceptRecover(),
			() => new CanDamageWithOppositeElementOnly(),
			() => new CannotDamageIfHasChild(),
			() => new MustKillTogether(),
			() => new CanDamageWithOppositeElementOnlyV2(false),
			() => new DamageWithFixedCombo(3, 6, 0.5f, 0.75f, 1f, 1.5f, 2f),
			() => new DamageWithFixedComboV2(3, 6, 0.5f, 0.75f, 1f, 1.5f, 2f),
			() => new IncreaseAttackWhenLowHPEA(false, 0.5f),
			() => new MultiAttackEA(2),
			() => new PoisonEA(0.05f, false),
			() => new RetributeEA(0.5f)
		};
	}

	/// <summary>
	/// The battle the attributes act in; their coroutines run on it.
	/// </summary>
	protected static BattleScene battleScene
	{
		get { return SkillInstance.lab.battleScene; }
	}

	protected Coroutine StartCoroutine(IEnumerator routine)
	{
		return battleScene.StartCoroutine(routine);
	}

	/// <summary>
	/// Coroutine an ability starts once it has taken over the enemy's attack; the battle's round goes
	/// on by itself after the separation time the ability added, so it has nothing more to start.
	/// </summary>
	protected IEnumerator _DelayToStartProcessEnemyTurn()
	{
		yield break;
	}

	protected IEnumerator _DelayToStartProcessPlayerTurn()
	{
		yield break;
	}

	/// <summary>
	/// One more attack of the enemy on the team, after delay seconds.
	/// </summary>
	protected IEnumerator delayedEnemyAttacker2(EnemyInstance enemyInstance, float delay)
	{
		yield return new WaitForSeconds(delay);
		battleScene.MakePlayerGetHurt(enemyInstance, enemyInstance.enemyData.enemyAttack, enemyInstance.enemyData.element, true, false);
	}

	protected static readonly SaveData saveData = new SaveData();

	/// <summary>
	/// Writes an attribute's values into the battle's save array.
	/// </summary>
	protected class SaveData
	{
		public void setValue(int[] saveArray, int index, int value)
		{
			saveArray[index] = value;
		}
	}
}
