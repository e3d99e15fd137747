using System;
using System.Collections.Generic;

/// <summary>
/// The player's actions that the platform and the server carry out.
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

	/// <summary>
	/// Refreshes the player's friends and friend requests from the server (UserPlayerRespond is
	/// posted), after the platform's friends: those given, or, with none given, those the
	/// platform tells now.
	/// </summary>
	public static void UpdatePlatformFriend(List<TencentProfile> platformFriends) {
		if (platformFriends == null) {
			TencentPlatformAPI.GetTencentFriendsProfile(profiles => {
				PlatformFriendDataManager.instance.GetPlatformFriend = profiles;
				UpdatePlatformFriend(profiles);
			});
			return;
		}
		ServerCom.Call("friends", new Dictionary<string, string>(), json => {
			UserDataManager.instance.playerData.cloudData.serverTime = (int)json["serverTime"];
			MH.NotificationService.PostNotification(MH.MNotificationIndex.UserPlayerRespond);
		}, null);
	}

	/// <summary>
	/// Asks for the player of the platform's open id: onSuccess gets their profile among the
	/// platform's friends, onFail the error code when they are none.
	/// </summary>
	public static void QueryUserInfo1(string openId, Action<U8SFSObject, int> onSuccess, Action<int> onFail) {
		TencentProfile profile = PlatformFriendDataManager.instance.GetPlatformFriend.Find(friend => friend.openId == openId);
		if (profile == null)
			onFail(404);
		else
			onSuccess(new U8SFSObject { profile = profile }, 0);
	}

	/// <summary>
	/// Opens the monster profile of the ranking's player of the platform's open id.
	/// </summary>
	public static void QueryUserInfo2(string openId) {
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Normal;
		TCRankingRecord record = Array.Find(RankingManager.instance.rankingRecords, r => r.platformOpenID == openId);
		if (record != null)
			TransitionCanvasFade.FadeOutLoad<View_RankingMonsterProfile>(Constant.scenes_monsterProfile, View.ViewData.ShowD(MonsterInfoData.M_MODE.RANKING, null, record.uid, record.name), 0.2f, false);
	}
}
