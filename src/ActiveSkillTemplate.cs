using UnityEngine;

/*
	Template for Active Skill   
	
	1.Copy this template to create a new skills file and edit every ActiveSkillTemplate to the
	      new Active Skill name.
	2.Edit ActiveSkill attribute to inherit the new skill from the appropriate classes.
	3.Edit the skill content in the Activate() function.
	4.Open the ActiveSkillGenerator.cs file.
    5.Copy the commented contents starting from Part2 and paste it into the GetActiveSkillWithID
	    function of the ActiveSkillGenerator.cs file.
*/

public class ActiveSkillTemplate : ActiveSkill // attribute to inherit which classe
{
	/// <summary>
	/// Rename this constructor along with the class when the template is copied.
	/// </summary>
	public ActiveSkillTemplate () {
	}

	/// <summary>
	/// The new skill's effect goes here.
	/// </summary>
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
