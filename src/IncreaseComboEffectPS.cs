/*
 * Raises the combo effect amount globally and compounds each party monster's damage by the same
 * percent once per combo-effect step, undoing both on DeActivate.
 */
using UnityEngine;
using System.Collections.Generic;

public class IncreaseComboEffectPS : PartySkill
{
	float _increasePercent;
	
	public IncreaseComboEffectPS (float increasePercent)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.IncreaseComboEffect;
		_increasePercent = increasePercent;

	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);
		GemAI.EFFECT_COMBO_AMOUNT += _increasePercent;
		
		for (int j = 0; j < _playerMonsters.Count; j++)
		{
			// Compounds rather than adds: 0.1 with a COMBO_EFFECT_LIMIT of 3 gives 1.1³ = 1.331.
			for(int i = 0; i < GemAI.COMBO_EFFECT_LIMIT; i++)
				_playerMonsters[j].damageMultipier *= (1f + _increasePercent);
		}
	}

	public override void DeActivate()
	{
		GemAI.EFFECT_COMBO_AMOUNT -= _increasePercent;

		for (int j = 0; j < _playerMonsters.Count; j++)
			for(int i = 0; i < GemAI.COMBO_EFFECT_LIMIT; i++)
				_playerMonsters[j].damageMultipier /= (1f + _increasePercent);
	}
}
