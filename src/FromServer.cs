using LitJson;

/// <summary>
/// Puts what the server sent into the player's data.
/// </summary>
public static class FromServer {
	/// <summary>
	/// The box as the server holds it: the player from the answer, cards and teams with it.
	/// </summary>
	public static void UpDateUserAuthInventory(JsonData inventory) {
		ServerCom.user.SetInfo(JsonMapper.ToObject<GameJSON.User>(inventory["user"].ToJson()));
	}
}
