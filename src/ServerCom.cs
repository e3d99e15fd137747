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

	/// The last answer to a call.
	public static string lastAnswer;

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

	/// The seven-day sign-in calendar: its days and how many are claimed.
	public static void GetSevenDays(Action<SevenDaysListData> onSuccess)
	{
		GameServer.Request(Core.Config.API_Base_URL + "/sevenDays", new Dictionary<string, string>(), answer => {
			onSuccess(JsonMapper.ToObject<SevenDaysListData>(answer));
		});
	}

	/// Claims the calendar's next day on the day's first sign-in; onClaimed runs with the calendar
	/// and the player with the day's reward when the server grants it (not when the day is claimed
	/// already).
	public static void ClaimSevenDays(Action<SevenDaysListData> onClaimed)
	{
		Call("sevenDaysClaim", new Dictionary<string, string>(), json => onClaimed(JsonMapper.ToObject<SevenDaysListData>(json.ToJson())), null);
	}

	/// The story monsters: the name and the words of the monster that tells each story at each stage.
	public static void GetStoryMonsters(Action<MonsterTable.Monster[]> onSuccess)
	{
		GameServer.Request(Core.Config.API_Base_URL + "/storyMonsters", new Dictionary<string, string>(), answer => {
			onSuccess(JsonMapper.ToObject<MonsterTable.Monster[]>(JsonMapper.ToObject(answer)["monsters"].ToJson()));
		});
	}

	/// The world map's timed chest: its reward, its claim window and whether it is claimed; the
	/// answer tells the server's time.
	public static void GetFixedTimeReward(Action<JsonData> onSuccess)
	{
		GameServer.Request(Core.Config.API_Base_URL + "/fixedTimeReward", new Dictionary<string, string>(), answer => {
			JsonData json = JsonMapper.ToObject(answer);
			UserDataManager.instance.playerData.cloudData.serverTime = (int)json["serverTime"];
			onSuccess(json);
		});
	}

	/// Makes the call with the fields. A success brings the signed-in player up to date from the
	/// answer's player before onSuccess has the answer; a refusal hands its message to onError.
	public static void Call(string call, Dictionary<string, string> fields, Action<JsonData> onSuccess, Action<string> onError)
	{
		GameServer.Request(Core.Config.API_Base_URL + "/" + call, fields, answer => {
			lastAnswer = answer;
			JsonData json = JsonMapper.ToObject(answer);
			if ((int)json["code"] != 0)
			{
				if (onError != null)
					onError((string)json["message"]);
				return;
			}
			user.SetInfo(JsonMapper.ToObject<GameJSON.User>(json["user"].ToJson()));
			onSuccess(json);
		});
	}

	/// Asks for the log of the purchases made.
	public static void GetTransactionLog(Action onSuccess, Action onFail)
	{
		Call("transactions", new Dictionary<string, string>(), json => onSuccess(), message => {
			if (onFail != null)
				onFail();
		});
	}

	/// The fields queued for the next profile update (AddFieldPair).
	static Dictionary<string, string> _fieldPairs = new Dictionary<string, string>();

	/// Queues a field of the player's profile for the next UpdatePlayerProfile.
	public static void AddFieldPair(string key, string value)
	{
		_fieldPairs[key] = value;
	}

	/// Updates the player's profile with the name, locale and attribute given (null: kept).
	public static void UpdatePlayerProfile(string name, string locale, string attribute, Action onSuccess, Action<string> onError)
	{
		if (name != null)
			AddFieldPair("name", name);
		if (locale != null)
			AddFieldPair("locale", locale);
		if (attribute != null)
			AddFieldPair("attribute", attribute);
		UpdatePlayerProfile(onSuccess, onError);
	}

	/// Sends the queued profile fields; the player comes back with them.
	public static void UpdatePlayerProfile(Action onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = _fieldPairs;
		_fieldPairs = new Dictionary<string, string>();
		Call("updateProfile", fields, json => onSuccess(), onError);
	}

	/// The floor's waves of enemies for its battle, each enemy with its monster's data.
	public static void Battle(int floorId, Action<List<Wave>> onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields["floorId"] = floorId.ToString();
		Call("battle", fields, json => {
			List<Wave> waves = new List<Wave>();
			foreach (GameJSON.Wave wave in JsonMapper.ToObject<GameJSON.Wave[]>(json["waves"].ToJson()))
				waves.Add(new Wave(wave));
			onSuccess(waves);
		}, onError);
	}

	/// The floor is won: the player comes back with its loot and exp.
	public static void BattleWin(int floorId, Action onSuccess, Action<string> onError)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields["floorId"] = floorId.ToString();
		Call("battleWin", fields, json => onSuccess(), onError);
	}
}
