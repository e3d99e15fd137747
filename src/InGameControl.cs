/// <summary>
/// The battle's control, as the combo text reaches it: the battle (SkillInstance.lab).
/// </summary>
public static class InGameControl
{
	public static Labyrinth instance
	{
		get { return SkillInstance.lab; }
	}
}
