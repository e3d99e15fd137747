/// <summary>
/// The game mode of the floors: gameS is its game, the battle being played.
/// </summary>
public static class Conquest
{
	public static Labyrinth gameS
	{
		get { return SkillInstance.lab; }
	}
}
