using System.Collections.Generic;

/// <summary>
/// The game's texts, by name.
/// </summary>
public static class Roget
{
	public enum Message
	{
		FIRSTPURCHASE
	}

	static readonly Dictionary<Message, string> _messages = new Dictionary<Message, string> {
		{ Message.FIRSTPURCHASE, "This is your first purchase. Please confirm you may make it." },
	};

	public static string GetMessage(Message message)
	{
		return _messages[message];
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
