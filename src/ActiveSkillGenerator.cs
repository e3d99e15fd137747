/// <summary>
/// Makes the skill of a skill id from the skill table (ActiveSkill.InitActiveSkill); an id the table
/// does not hold gives a skill that does nothing.
/// </summary>
public static class ActiveSkillGenerator
{
	public static ActiveSkill GetActiveSkillWithID(int id)
	{
		if (ActiveSkill.initActiveSkill == null)
			ActiveSkill.InitActiveSkill();
		if (id < 0 || id >= ActiveSkill.initActiveSkill.Length || ActiveSkill.initActiveSkill[id] == null)
			return new EmptyActiveSkill();
		return ActiveSkill.initActiveSkill[id]();
	}
}
