using LitJson;

/// <summary>
/// The connection to the game's server: the extra fields of its last answer.
/// </summary>
public static class LibSFSConnection
{
	/// <summary>
	/// The field of the last answer as text; "" when it has none.
	/// </summary>
	public static string getExtra(string key)
	{
		if (ServerCom.lastAnswer == null)
			return "";
		JsonData answer = JsonMapper.ToObject(ServerCom.lastAnswer);
		return answer.Keys.Contains(key) ? answer[key].ToString() : "";
	}
}
