using System.Collections.Generic;

/// <summary>
/// Localized texts by key.
/// </summary>
public static class Language {
	static Dictionary<string, string> _texts = new Dictionary<string, string>();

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
