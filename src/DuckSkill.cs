/*
 * When the leader modifier is a ChangeColorEffectLSModifier, shortens the leader skill cooldown by
 * the number of matched cards beyond the requirement and fires skillReadyEvent. Then, each time a
 * monster whose element or subElement equals the target element executes a skill, it counts
 * turnCounter down until the counter reaches zero. DeActivate restores addCooldown by the same
 * amount.
 */
using UnityEngine;
using System.Collections.Generic;

public class DuckSkill : PartySkill
{
	public DuckSkill()
	{
		_desactivateByDeckLeaderSkill = true;
		_implementedSkillID = (int)TrainerBook.SkillType.DuckSkill;
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);
		ReduceLeaderCD();
		_battleController.OnSkillExcuteEvent += GetEvent;
	}

	public override void DeActivate()
	{
		_battleController.OnSkillExcuteEvent -= GetEvent;
		if (tbook.leaderSkillModifier is ChangeColorEffectLSModifier)
			((ChangeColorEffectLSModifier)tbook.leaderSkillModifier).addCooldown += numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL;
	}

	public void GetEvent(SkillOutcome skillOutcome)
	{
		if( tbook.leaderSkillModifier is ChangeColorEffectLSModifier && 
		   		( skillOutcome.battleController.currentActivatedPlayerMonster.monsterPocket.monster.element == (Monster.Element)_elementTarget || skillOutcome.battleController.currentActivatedPlayerMonster.monsterPocket.monster.subElement == (Monster.Element)_elementTarget) )
		{
			ChangeColorEffectLSModifier tmpMod = (ChangeColorEffectLSModifier)tbook.leaderSkillModifier;

			// At zero the handler unsubscribes itself and stops counting.
			if(tmpMod.turnCounter > 0)
				tmpMod.turnCounter --;
			else
				_battleController.OnSkillExcuteEvent -= GetEvent;
		}
	}

	void ReduceLeaderCD()
	{
		if( tbook.leaderSkillModifier is ChangeColorEffectLSModifier)
		{
			ChangeColorEffectLSModifier tmpMod = (ChangeColorEffectLSModifier)tbook.leaderSkillModifier;
			tmpMod.addCooldown -= numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL;
			
			// For example, a turnCounter of 5, a 4-card match with a requirement of 2 and an
			// effectCastTime of 1 gives 5 - 2 + 1 + 1 = 5.
			_predictedTurnCounter = tmpMod.turnCounter - (numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL) + (int)tmpMod.effectCastTime + 1;
			
			// Clamped so the counter never drops below effectCastTime.
			tmpMod.turnCounter = Mathf.Max(_predictedTurnCounter, (int)tmpMod.effectCastTime);
			
			_battleController.skillReadyEvent();
		}
		else
			print("Leader Skill Modifier not valid");
	}
}
