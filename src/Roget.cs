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
}
