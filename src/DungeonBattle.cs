/// <summary>
/// The battle of a dungeon: its phase, fighting until it is won or lost.
/// </summary>
public class DungeonBattle
{
	public enum Phase
	{
		FIGHT,
		WIN,
		LOSE
	}

	public Phase phase;
}
