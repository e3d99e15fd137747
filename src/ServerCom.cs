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

	/// The floor's waves of enemies for its battle.
	public static void Battle(int floorId, Action<List<Wave>> onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields["floorId"] = floorId.ToString();
		GameServer.Request(Core.Config.API_Base_URL + "/battle", fields, answer => {
			JsonData json = JsonMapper.ToObject(answer);
			if ((int)json["code"] != 0)
			{
				onError((string)json["message"]);
				return;
			}
			List<Wave> waves = new List<Wave>();
			foreach (GameJSON.Wave wave in JsonMapper.ToObject<GameJSON.Wave[]>(json["waves"].ToJson()))
				waves.Add(new Wave(wave));
			onSuccess(waves);
		});
	}

	/// The floor is won: the player comes back with its loot and exp.
	public static void BattleWin(int floorId, Action<User> onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields["floorId"] = floorId.ToString();
		GameServer.Request(Core.Config.API_Base_URL + "/battleWin", fields, answer => {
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
}
