using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The player's actions that the server carries out.
/// </summary>
public static class EventActionManager {
	/// <summary>
	/// Claims a reward of the server's (the timed chest): on success the player comes back with it
	/// (MH.MNotificationIndex.UserPlayerRespond is posted) and onClaimed gets the reward's type and
	/// value; a refused claim does nothing more.
	/// </summary>
	public static void ClaimReward(int rewardId, Reward.Type rewardType, Action<Reward.Type, int> onClaimed) {
		Dictionary<string, string> fields = new Dictionary<string, string> { { "rewardId", rewardId.ToString() } };
		GameServer.Request(Core.Config.API_Base_URL + "/fixedTimeRewardClaim", fields, answer => {
			GameJSON.BaseJson json = JsonMapper.ToObject<GameJSON.BaseJson>(answer);
			if (json.code != 0)
				return;
			ServerCom.user = new User(json);
			MH.NotificationService.PostNotification(MH.MNotificationIndex.UserPlayerRespond);
			JsonData reward = JsonMapper.ToObject(answer);
			onClaimed((Reward.Type)(int)reward["rewardType"], (int)reward["rewardValue"]);
		});
	}
}
