/// <summary>
/// The team's counts for a battle's challenge quests (statuses dispelled ...), by quest.
/// </summary>
public static class PlayerTeamScoreControl
{
	public const int DISPEL_FREEZE_CHALLENGING_QUEST = 0;

	public static int[] data = new int[1];

	public static void addData(int quest, int amount)
	{
		data[quest] += amount;
	}
}
