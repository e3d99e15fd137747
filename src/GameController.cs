/// <summary>
/// The battle's controller, as the board's pieces reach it: the battle (SkillInstance.lab).
/// </summary>
public static class GameController
{
	public static Labyrinth instance
	{
		get { return SkillInstance.lab; }
	}
}
