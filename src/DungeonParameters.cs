/// <summary>
/// A deck's skills as the dungeon presents them: by a skill's code (Card.GetSkill1HashCode,
/// GetSkill2HashCode), the label of whom it acts for (the active skill's monster, the leader
/// skill's team) and the format of its text.
/// </summary>
public class DungeonParameters
{
	public PopDown GetPresentDesc(int skillHashCode)
	{
		return new PopDown(skillHashCode < 0 ? I2.Loc.ScriptLocalization.LEADER_SKILL : I2.Loc.ScriptLocalization.ACTIVE_SKILL, "{0}");
	}
}
