/// <summary>
/// The game's public (localized) strings.
/// </summary>
public static class GameRes {
	/// <summary>
	/// The localized text of the key; when it has none, the fallback if given, else the key.
	/// </summary>
	public static string GetPublicString(string key, string fallback = null) {
		string text = Language.Get(key);
		return text == key && fallback != null ? fallback : text;
	}

	public static string getPublicString(string key) {
		return GetPublicString(key);
	}

	/// <summary>
	/// The gift inbox's records, as the server last sent them.
	/// </summary>
	public static TCInboxRecord[] tencentInboxSet {
		get { return InboxManager.instance.records; }
	}
}
