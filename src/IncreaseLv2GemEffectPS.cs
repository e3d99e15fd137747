/*
 * Raises index 1 of the global GemAI.LevelMultiplier table and each party monster's damage by the
 * same percent, reversing both on DeActivate.
 */
using UnityEngine;
using System.Collections.Generic;

public class IncreaseLv2GemEffectPS : PartySkill
{
	float _increasePercent;
	public IncreaseLv2GemEffectPS (float increasePercent)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.IncreaseLv2GemEffect;
		_increasePercent = increasePercent;
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);
		GemAI.LevelMultiplier[1] += _increasePercent;

		for (int j = 0; j < _playerMonsters.Count; j++)
		{
			_playerMonsters[j].damageMultipier *= (1f + _increasePercent);
		}
	}

	public override void DeActivate()
	{
		GemAI.LevelMultiplier[1] -= _increasePercent;

		// Dividing by the same factor restores the value only if damageMultipier was not reset in
		// between.
		for (int j = 0; j < _playerMonsters.Count; j++)
			_playerMonsters[j].damageMultipier /= (1f + _increasePercent);
	}
}
