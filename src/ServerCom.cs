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

	/// The last answer of a call.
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
			_Responded(json);
			onSuccess(user);
		});
	}

	/// Makes the call for the signed-in player: onAnswer gets the answer's code (0: done) and the
	/// answer itself. The player it carries becomes the signed-in player's data.
	public static void Call(string call, Dictionary<string, string> fields, Action<int, string> onAnswer)
	{
		GameServer.Request(Core.Config.API_Base_URL + "/" + call, fields, answer => {
			lastAnswer = answer;
			BaseJson json = JsonMapper.ToObject<BaseJson>(answer);
			if (json.code == 0 && json.user != null)
			{
				user.SetInfo(json.user);
				_Responded(json);
			}
			onAnswer(json.code, answer);
		});
	}

	/// The server has answered with the player: its time is kept, and the observers told.
	static void _Responded(BaseJson json)
	{
		UserDataManager.instance.playerData.cloudData.serverTime = json.serverTime;
		MH.NotificationService.PostNotification(MH.MNotificationIndex.UserPlayerRespond);
	}
}
