/// <summary>
/// The combo count of the battle's player round, as the statuses reach it.
/// </summary>
public static class ComboTracker
{
	public static int numCombo
	{
		get { return SkillInstance.lab.combo; }
		set { SkillInstance.lab.combo = value; }
	}
}
