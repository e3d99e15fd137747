using System.Collections.Generic;

/// <summary>
/// Data the game's screens share: the players' friends on the social platforms, by their social
/// id, with their unread messages.
/// </summary>
public static class GameData
{
	public static readonly Dictionary<int, SocialFriend> GlobalFriends = new Dictionary<int, SocialFriend>();

	public class SocialFriend
	{
		public int new_message_badge_count;
	}
}
