using System;
using System.Collections.Generic;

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
		ServerCom.Call("fixedTimeRewardClaim", fields, json => {
			MH.NotificationService.PostNotification(MH.MNotificationIndex.UserPlayerRespond);
			onClaimed((Reward.Type)(int)json["rewardType"], (int)json["rewardValue"]);
		}, null);
	}
}
