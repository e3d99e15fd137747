/*
 * Lowers the leader skill's addCooldown by a fixed number of rounds while active and adds it back
 * on DeActivate, but only when the leader modifier is a ChangeColorEffectLSModifier.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReduceCDRoundToNonLeaderPS : PartySkill
{
	int _cdReduced;
	
	public ReduceCDRoundToNonLeaderPS(int cdReduced)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.ReduceCDRoundToNonLeader;
		_cdReduced = cdReduced;
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);

		if(tbook.leaderSkillModifier is ChangeColorEffectLSModifier)
		{
			ChangeColorEffectLSModifier tmpMod = (ChangeColorEffectLSModifier)tbook.leaderSkillModifier;
			// Subtracting here and adding the same amount in DeActivate keeps the change
			// reversible.
			tmpMod.addCooldown -= _cdReduced;
		}
		else
			print("Leader Skill Modifier not valid");
	}

	public override void DeActivate()
	{
		if(tbook.leaderSkillModifier is ChangeColorEffectLSModifier)
		{
			ChangeColorEffectLSModifier tmpMod = (ChangeColorEffectLSModifier)tbook.leaderSkillModifier;
			// Balances the reduction only if the modifier type still matches the one seen at
			// Activate.
			tmpMod.addCooldown += _cdReduced;
		}
		else
			print("Leader Skill Modifier not valid");
	}
}
