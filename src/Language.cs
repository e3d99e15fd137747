using System.Collections.Generic;

/// <summary>
/// Localized texts by key.
/// </summary>
public static class Language {
	/// <summary>
	/// The game's own texts, read while no locale is loaded.
	/// </summary>
	static Dictionary<string, string> _texts = new Dictionary<string, string> {
		{ "BONUS_WAVES", "Bonus waves +$1" },
		{ "STAMINA2_SHORT", "Half stamina" },
		{ "BONUS_ITEM_TYPE", "$1 item bonus" },
		{ "E", "EXP" },
		{ "H", "HP" },
		{ "A", "ATK" },
		{ "D", "REC" },
		{ "GIVE_ITEMS", "Items x$1" },
		{ "TIME_LIMIT", "Ends in $1" },
		{ "LEVEL_$1", "Level $1" },
		{ "FLOOR_REMAIN_COUNT", "Entries left: $1" },
		{ "LIMIT_DEFAULT", "$1 today" },
		{ "NEED_MONEY", "Stamina $1" },
		{ "WAVES_PROGRESS", "Challenges $1/$2" },
		{ "VICTORY", "Victory" },
		{ "HYPHEN", " - " },
		{ "SUGGEST_STAR", "Suggested $1 stars" },
		{ "ZONE_LOCKED", "$1 opens once the stage before it is cleared." },
		{ "EMAIL_TITLE_GAME_ISSUE", "A problem in the game" },
		{ "EMAIL_TITLE_ACCOUNT_ISSUE", "A problem with my account" },
		{ "EMAIL_TITLE_OTHER", "Something else" },
		{ "$1_STAR", "$1 stars" },
		{ "SEND_STAMINA", "Send stamina" },
		{ "friend_send", "Sent" },
		{ "friend_sent", "Sent today" },
		{ "LeaderBoard_Text_Send", "Send" },
		{ "InBox_info_SentNum", " sent" },
		{ "InBox_info_NoGift", "No gifts" },
		{ "bonus_gift_collect", "Collect your friends' gifts" },
		{ "bonus_gift_quick_all", "Collect all" },
	};

	/// <summary>
	/// The text of the key, or the key itself when it has no text, with $1, $2 ... replaced by
	/// the arguments.
	/// </summary>
	public static string Get(string key, params object[] args) {
		string text;
		Dictionary<string, string> texts = SimpleLocale.dict ?? _texts;
		if (!texts.TryGetValue(key, out text))
			text = key;

		for (int i = args.Length; i >= 1; --i)
			text = text.Replace("$" + i, args[i - 1].ToString());

		return text;
	}
}
