using System.Collections.Generic;

/// <summary>
/// The game's texts, by name.
/// </summary>
public static class Roget
{
	public enum Message
	{
		FIRSTPURCHASE,
		RANK
	}

	static readonly Dictionary<Message, string> _messages = new Dictionary<Message, string> {
		{ Message.FIRSTPURCHASE, "This is your first purchase. Please confirm you may make it." },
		{ Message.RANK, "Rank {num}" },
	};

	public static string GetMessage(Message message)
	{
		return _messages[message];
	}

	/// <summary>
	/// The message with each {key} replaced by its value.
	/// </summary>
	public static string GetMessage(Message message, Dictionary<string, string> values)
	{
		string text = _messages[message];
		foreach (KeyValuePair<string, string> value in values)
			text = text.Replace("{" + value.Key + "}", value.Value);
		return text;
	}

	/// <summary>
	/// The race's text of the part: its name for the description.
	/// </summary>
	public static string GetText(CardUIUtility.RACE race, CardUIUtility.Component component)
	{
		return race.ToString();
	}

	public enum Text
	{
		TEXTFIELD_INSTRUCTION,
		TEXTFIELD_NAMEPLATE,
		PICTURE_PREVIEW
	}

	static readonly Dictionary<Text, string> _texts = new Dictionary<Text, string> {
		{ Text.TEXTFIELD_INSTRUCTION, "Tap here to type a name" },
		{ Text.TEXTFIELD_NAMEPLATE, "Your name" },
		{ Text.PICTURE_PREVIEW, "Preview" },
	};

	public static string GetText(Text text)
	{
		return _texts[text];
	}
}
