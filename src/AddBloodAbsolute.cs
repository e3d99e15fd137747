/*
 * Heals the team by the fixed amount addValue, passed to the labyrinth's Recover with false.
 */
using UnityEngine;

public class AddBloodAbsolute : ActiveSkill {
	private float addValue;
	
	public AddBloodAbsolute (float addValue) {
		activeSkillType = SkillDescription.AddBloodAbsolute;
		this.addValue = addValue;
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		lab.Recover(addValue, false);
	}
}
