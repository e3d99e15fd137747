// Stand-in for the game's server, its reward calls: the seven-day sign-in calendar (its days and
// the day's claim) and the world map's timed chest (its window and its claim).
using System;
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The server's time, in seconds.
	static int Now {
		get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
	}

	/// The calendar: the seven days' rewards and the superior one, and how many days are claimed.
	static string SevenDays() {
		JsonData answer = JsonMapper.ToObject(state["sevenDays"].ToJson());
		answer.Remove("lastClaimDay");
		return Answer(answer);
	}

	/// The day's first sign-in claims the next day of the calendar: its reward (on the seventh day
	/// the superior one too) is added to the user. A second claim on the same day, or one past the
	/// seventh day, is refused.
	static string ClaimSevenDays() {
		JsonData calendar = state["sevenDays"];
		int today = Now / 86400;
		if ((int)calendar["lastClaimDay"] >= today)
			return Error(409, "already signed in today");
		if ((int)calendar["claimedDays"] >= calendar["days"].Count)
			return Error(410, "all days claimed");

		int claimed = (int)calendar["claimedDays"] + 1;
		calendar["claimedDays"] = claimed;
		calendar["lastClaimDay"] = today;
		JsonData days = calendar["days"];
		for (int i = 0; i < days.Count; i++) {
			if ((int)days[i]["day"] == claimed)
				AddReward((int)days[i]["rewardType"], (int)days[i]["rewardValue"]);
		}
		if (claimed == days.Count)
			AddReward((int)calendar["superior"]["rewardType"], (int)calendar["superior"]["rewardValue"]);

		return SevenDays();
	}

	/// The timed chest: its reward and its claim window, and whether it is claimed.
	static string FixedTimeReward() {
		return Answer(JsonMapper.ToObject(state["fixedTimeReward"].ToJson()));
	}

	/// Claims the timed chest once its window has opened: its reward is added to the user. A chest
	/// not yet open, already claimed or of another id is refused.
	static string ClaimFixedTimeReward(Dictionary<string, string> fields) {
		JsonData chest = state["fixedTimeReward"];
		if (fields["rewardId"] != chest["rewardId"].ToString())
			return Error(404, "no such reward");
		if ((bool)chest["claimed"])
			return Error(409, "reward already claimed");
		if (Now < (int)chest["startTime"])
			return Error(403, "reward not ready");

		chest["claimed"] = true;
		AddReward((int)chest["rewardType"], (int)chest["rewardValue"]);
		JsonData answer = new JsonData();
		answer["rewardType"] = chest["rewardType"];
		answer["rewardValue"] = chest["rewardValue"];
		return Answer(answer);
	}

	/// Adds a reward to the user: diamonds, coins, friend points, or stamina recovered to full.
	static void AddReward(int rewardType, int value) {
		JsonData user = state["user"];
		switch ((Reward.Type)rewardType) {
			case Reward.Type.DIAMOND:
				user["diamond"] = (int)user["diamond"] + value;
				break;
			case Reward.Type.COIN:
				user["coin"] = (int)user["coin"] + value;
				break;
			case Reward.Type.FRIENDPOINT:
				user["friendPoint"] = (int)user["friendPoint"] + value;
				break;
			case Reward.Type.RECOVERY:
				user["currentStamina"] = user["maxStamina"];
				break;
		}
	}
}
