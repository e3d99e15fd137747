/// The platform's game centre: its leaderboards.
public static class GameCenter
{
	public enum LeaderBoard
	{
	}
}
