/// <summary>
/// A player's place in the friends' ranking, as their ranking row shows it: the player, their
/// place and score, and the monster that supports them.
/// </summary>
public class RankUser
{
	public UserRank user_rank;

	public class UserRank
	{
		public RankingUser user;
		public int user_uid;
		public int rank;
		public int score;
		public Card support_monster;
	}
}
