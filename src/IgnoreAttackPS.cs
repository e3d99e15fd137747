/*
 * Sets the chance that an enemy attack is disabled, read from a five-entry table indexed by match
 * size minus MATCH_REQUIREMENT_FOR_SKILL. DeActivate overwrites the value with zero rather than
 * subtracting its own share.
 */
using UnityEngine;
using System.Collections.Generic;

public class IgnoreAttackPS : PartySkill
{
	private float[] _tmpChance;

	public IgnoreAttackPS(float two, float three, float four, float five, float six)
	{
		_desactivateByEveryThing = true;
		_implementedSkillID = (int)TrainerBook.SkillType.IgnoreAttack;
		_tmpChance = new float[]{two, three, four, five, six};
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);

		_battleController.monsterRageInfo.addDisableAttackChance = _tmpChance[cardIDs.Count - MATCH_REQUIREMENT_FOR_SKILL];
	}

	public override void DeActivate()
	{
		_battleController.monsterRageInfo.addDisableAttackChance = 0f;
	}
}
