using System;
using System.Collections.Generic;
using GameJSON;
using LitJson;

/// The game's calls to its server: the fields are posted to Core.Config.API_Base_URL and the
/// call's name; the answer is JSON (GameJSON.BaseJson).
public static class ServerCom
{
	/// The player signed in.
	public static User user;

	/// Logs the signed-in social account into the game: the player comes back with a session.
	public static void Login(string socialType, Dictionary<string, string> param, Action<User> onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>(param);
		fields["socialType"] = socialType;
		GameServer.Request(Core.Config.API_Base_URL + "/login", fields, answer => {
			BaseJson json = JsonMapper.ToObject<BaseJson>(answer);
			if (json.code != 0)
			{
				onError(json.message);
				return;
			}
			user = new User(json);
			onSuccess(user);
		});
	}

	/// Asks for the world the player plays (its zones, stages and floors, with the player's
	/// progress) and keeps it in the game's data.
	public static void GetWorld(Action onSuccess)
	{
		GameServer.Request(Core.Config.API_Base_URL + "/world", new Dictionary<string, string>(), answer => {
			Singleton.dataStore.m_data.SetWorld(JsonMapper.ToObject<BaseJson>(answer).world);
			onSuccess();
		});
	}

	/// Enters the floor: the server takes the stamina it costs and keeps it as the player's current
	/// dungeon; it refuses (the message) when the player has too little stamina.
	public static void EnterFloor(int floorId, Action onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields["floorId"] = floorId.ToString();
		GameServer.Request(Core.Config.API_Base_URL + "/enterFloor", fields, answer => {
			JsonData json = JsonMapper.ToObject(answer);
			if ((int)json["code"] != 0)
			{
				onError((string)json["message"]);
				return;
			}
			user.currentStamina = (int)json["currentStamina"];
			GameDynamicData.data.userInfo.currDungeon = (int)json["currDungeon"];
			onSuccess();
		});
	}
}
