using UnityEngine;
using System.Collections.Generic;

public class ChangeToLeaderElementPS : PartySkill
{
	Monster.Element _oldLeaderElement;

	public ChangeToLeaderElementPS ()
	{
		_implementedSkillID = (int)TrainerBook.SkillType.ChangeToLeaderElement;
		// This flag sets the skill to be deactivated by the deck leader skill. DeActivate gives
		// leaderElement its old value back.
		_desactivateByDeckLeaderSkill = true;
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);

		// _elementTarget is cast directly, so its number must match a Monster.Element value.
		_oldLeaderElement = tbook.leaderElement;
		tbook.leaderElement = (Monster.Element)_elementTarget;
	}
	
	public override void DeActivate()
	{
		tbook.leaderElement = _oldLeaderElement;
	}
}
