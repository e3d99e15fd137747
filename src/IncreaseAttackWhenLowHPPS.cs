/*
 * Boosts every party monster's damage by a factor that grows as the player's remaining HP falls,
 * computed once at Activate and applied on the first player attack event.
 */
using UnityEngine;
using System.Collections.Generic;

public class IncreaseAttackWhenLowHPPS : PartySkill
{
	private float[] _maxDamagePercent;
	private float damagePercent;
	/// <summary>
	/// Keeps the multiply and the divide paired, so DeActivate undoes only what was applied.
	/// </summary>
	private bool _applied;

	public IncreaseAttackWhenLowHPPS(float maxDamagePercent2, float maxDamagePercent3, float maxDamagePercent4, float maxDamagePercent5, float maxDamagePercent6)
	{
		_desactivateByEveryThing = true;
		_implementedSkillID = (int)TrainerBook.SkillType.IncreaseAttackWhenLowHP;
		_maxDamagePercent = new float[]{maxDamagePercent2, maxDamagePercent3, maxDamagePercent4, maxDamagePercent5, maxDamagePercent6};
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);

		// For example, a maximum of 0.5 with playerMHPRemain at 0.4 gives 1 + 0.5 × 0.6 = 1.3;
		// later HP changes do not alter this value.
		damagePercent = 1f + _maxDamagePercent[cardIDs.Count - MATCH_REQUIREMENT_FOR_SKILL] * (1f - _battleController.playerMHPRemain);

		_battleController.OnAttackPlayerEvent += PerformPlayerAttackFunc;
	}

	public override void DeActivate()
	{
		_battleController.OnAttackPlayerEvent -= PerformPlayerAttackFunc;
		// Without an attack since Activate there is nothing to divide out.
		if (!_applied)
			return;
		_applied = false;
		for (int i = 0; i < _playerMonsters.Count; i++)
			_playerMonsters[i].damageMultipier /= damagePercent;
	}

	/// <summary>
	/// This runs on the first player attack event and multiplies each monster's damageMultipier
	/// once, until DeActivate.
	/// </summary>
	private void PerformPlayerAttackFunc()
	{
		if (_applied)
			return;
		_applied = true;
		for (int i = 0; i < _playerMonsters.Count; i++)
		{
			_playerMonsters[i].damageMultipier *= damagePercent;
		}
	}
}
