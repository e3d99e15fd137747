/// <summary>
/// Makes the texts of message keys: the key's text with its arguments in place of $1, $2 ...
/// </summary>
public static class SFMsgManager
{
	public static string MakeMsg(SFMsgKeyData keyData)
	{
		string text = keyData.localizeKey ? Language.Get(keyData.key) : keyData.key;
		for (int i = keyData.args.Length; i >= 1; --i)
			text = text.Replace("$" + i, keyData.localizeArgs ? Language.Get(keyData.args[i - 1]) : keyData.args[i - 1]);
		return text;
	}
}

/// <summary>
/// A message key, whether it and its arguments are language keys, and its arguments.
/// </summary>
public class SFMsgKeyData
{
	public string key;
	public bool localizeKey;
	public bool localizeArgs;
	public string[] args;

	public SFMsgKeyData(string key, bool localizeKey, bool localizeArgs, params string[] args)
	{
		this.key = key;
		this.localizeKey = localizeKey;
		this.localizeArgs = localizeArgs;
		this.args = args;
	}
}
