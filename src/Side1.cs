/// <summary>
/// The player's side of the battle (the first side): main is the battle it plays, whose main party
/// is the team (its hp: partyHp).
/// </summary>
public static class Side1
{
	public static Labyrinth main
	{
		get { return SkillInstance.lab; }
	}
}
