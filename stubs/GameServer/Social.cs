// Stand-in for the game's server, its social calls: friends and friend requests, adding a friend
// by ID, the rewards, the friends' ranking with the stamina sent to them, and the gift inbox.
using System;
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// Today on the server (UTC), for what may be done once a day.
	static string Today {
		get { return DateTime.UtcNow.ToString("yyyy-MM-dd"); }
	}

	/// The index of the player uid in the list; -1 when it has none.
	static int IndexOf(JsonData list, int uid) {
		for (int i = 0; i < list.Count; i++)
			if ((int)list[i]["uid"] == uid)
				return i;
		return -1;
	}

	static JsonData Without(JsonData list, int index) {
		JsonData rest = new JsonData();
		rest.SetJsonType(JsonType.Array);
		for (int i = 0; i < list.Count; i++)
			if (i != index)
				rest.Add(list[i]);
		return rest;
	}

	static int Uid(Dictionary<string, string> fields) {
		int uid;
		int.TryParse(fields["uid"], out uid);
		return uid;
	}

	static string RemoveFriend(Dictionary<string, string> fields) {
		JsonData user = state["user"];
		int index = IndexOf(user["friends"], Uid(fields));
		if (index < 0)
			return Error(404, "not a friend");
		user["friends"] = Without(user["friends"], index);
		user["totalFriends"] = user["friends"].Count;
		return Answer(new JsonData());
	}

	/// Accepting makes the player a friend, while the friend list has room; either way the request
	/// is gone.
	static string AnswerRequest(Dictionary<string, string> fields, bool accept) {
		JsonData user = state["user"];
		int index = IndexOf(user["friendRequests"], Uid(fields));
		if (index < 0)
			return Error(404, "no such friend request");
		if (accept) {
			if (user["friends"].Count >= (int)user["friendsCapacity"])
				return Error(409, "your friend list is full");
			user["friends"].Add(user["friendRequests"][index]);
			user["totalFriends"] = user["friends"].Count;
		}
		user["friendRequests"] = Without(user["friendRequests"], index);
		user["newFriendRequest"] = user["friendRequests"].Count;
		return Answer(new JsonData());
	}

	/// The player the ID names, who may be asked to be a friend: not the player, nor a friend.
	static string SearchFriend(Dictionary<string, string> fields) {
		JsonData user = state["user"];
		int uid = Uid(fields);
		if (uid == 0)
			return Error(400, "enter your friend's ID");
		if (uid == (int)user["uid"])
			return Error(400, "this is your own ID");
		if (IndexOf(user["friends"], uid) >= 0)
			return Error(409, "already your friend");
		int index = IndexOf(state["players"], uid);
		if (index < 0)
			return Error(404, "no player has this ID");
		JsonData answer = new JsonData();
		answer["helper"] = JsonMapper.ToObject(state["players"][index].ToJson());
		answer["helper"]["helperCard"] = CardWithMonster(answer["helper"]["helperCard"]);
		return Answer(answer);
	}

	/// The friend request goes to the player the ID names (once).
	static string AddFriend(Dictionary<string, string> fields) {
		string refused = SearchFriend(fields);
		if ((int)JsonMapper.ToObject(refused)["code"] != 0)
			return refused;
		JsonData player = state["players"][IndexOf(state["players"], Uid(fields))];
		if (!player.Keys.Contains("requestedBy")) {
			player["requestedBy"] = new JsonData();
			player["requestedBy"].SetJsonType(JsonType.Array);
		}
		if (IndexOf(player["requestedBy"], (int)state["user"]["uid"]) >= 0)
			return Error(409, "request already sent");
		JsonData request = new JsonData();
		request["uid"] = state["user"]["uid"];
		player["requestedBy"].Add(request);
		return Answer(new JsonData());
	}

	static JsonData Unclaimed(JsonData rewards) {
		JsonData waiting = new JsonData();
		waiting.SetJsonType(JsonType.Array);
		for (int i = 0; i < rewards.Count; i++)
			if (!(bool)rewards[i]["claimed"])
				waiting.Add(rewards[i]);
		return waiting;
	}

	static string Rewards() {
		JsonData answer = new JsonData();
		answer["rewards"] = Unclaimed(state["rewards"]);
		return Answer(answer);
	}

	/// The reward is added to the player: diamonds, coins, friend points, stamina recovered to full
	/// (AddReward), or a card (of the monster its value names).
	static string ClaimReward(Dictionary<string, string> fields) {
		JsonData user = state["user"];
		JsonData rewards = state["rewards"];
		JsonData reward = null;
		for (int i = 0; i < rewards.Count; i++)
			if (rewards[i]["rewardId"].ToString() == fields["rewardId"] && !(bool)rewards[i]["claimed"])
				reward = rewards[i];
		if (reward == null)
			return Error(404, "no such reward");
		int value = (int)reward["rewardValue"];
		switch ((Reward.Type)(int)reward["rewardType"]) {
			case Reward.Type.DIAMOND:
			case Reward.Type.COIN:
			case Reward.Type.FRIENDPOINT:
			case Reward.Type.RECOVERY:
				AddReward((int)reward["rewardType"], value);
				break;
			case Reward.Type.CARD:
				AddCard(user, value);
				break;
			default:
				return Error(400, "this reward can't be claimed");
		}
		reward["claimed"] = true;
		user["newReward"] = Unclaimed(rewards).Count;
		return Answer(new JsonData());
	}

	/// The day's count of a once-a-day record, started afresh on a new day.
	static JsonData Daily(string name, string list) {
		JsonData daily = state[name];
		if ((string)daily["day"] != Today) {
			daily["day"] = Today;
			daily[list] = list == "uids" ? new JsonData() : (JsonData)0;
			if (list == "uids")
				daily[list].SetJsonType(JsonType.Array);
		}
		return daily;
	}

	/// Whether the player uid is in the friends' ranking: the player, their friends and their
	/// friends on the sign-in platform (the open ids given).
	static bool InRanking(JsonData entry, ICollection<string> openIds) {
		JsonData user = state["user"];
		int uid = (int)entry["uid"];
		return uid == (int)user["uid"] || IndexOf(user["friends"], uid) >= 0 || openIds.Contains((string)entry["openId"]);
	}

	/// The friends' ranking, best score (damage) first: one record a player, as text, with their
	/// place and whether stamina went to them today; and how many more may be sent today.
	static string Ranking(Dictionary<string, string> fields) {
		HashSet<string> openIds = new HashSet<string>(fields["openIds"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
		List<JsonData> entries = new List<JsonData>();
		foreach (JsonData entry in state["ranking"])
			if (InRanking(entry, openIds))
				entries.Add(entry);
		entries.Sort((a, b) => ((int)b["maxDamage"]).CompareTo((int)a["maxDamage"]));

		JsonData sent = Daily("staminaSent", "uids");
		JsonData answer = new JsonData();
		answer["rankingList"] = new JsonData();
		answer["rankingList"].SetJsonType(JsonType.Array);
		for (int i = 0; i < entries.Count; i++) {
			JsonData record = JsonMapper.ToObject(entries[i].ToJson());
			record["iconUrl"] = "";
			record["floorIndex"] = i + 1;
			record["hasSent"] = IndexOf(sent["uids"], (int)record["uid"]) >= 0;
			record["platformOpenID"] = record["openId"];
			record["notifyDisabled"] = false;
			answer["rankingList"].Add(record.ToJson());
		}
		answer["sendMaximum"] = sent["sendMaximum"];
		answer["sendBalance"] = (int)sent["sendMaximum"] - sent["uids"].Count;
		return Answer(answer);
	}

	/// Stamina goes to a player of the ranking once a day, up to the day's number of gifts.
	static string SendStamina(Dictionary<string, string> fields) {
		int uid;
		int.TryParse(fields["toUid"], out uid);
		if (IndexOf(state["ranking"], uid) < 0 || uid == (int)state["user"]["uid"])
			return Error(404, "no such friend");
		JsonData sent = Daily("staminaSent", "uids");
		if (IndexOf(sent["uids"], uid) >= 0)
			return Error(409, "stamina already sent to this friend today");
		if (sent["uids"].Count >= (int)sent["sendMaximum"])
			return Error(409, "no more stamina to send today");
		JsonData gift = new JsonData();
		gift["uid"] = uid;
		sent["uids"].Add(gift);
		JsonData answer = new JsonData();
		answer["toUid"] = uid;
		answer["sendBalance"] = (int)sent["sendMaximum"] - sent["uids"].Count;
		return Answer(answer);
	}

	/// The gifts waiting, as text, and how many may still be claimed today.
	static string Inbox() {
		JsonData claims = Daily("inboxClaims", "claimed");
		JsonData answer = new JsonData();
		answer["inboxList"] = new JsonData();
		answer["inboxList"].SetJsonType(JsonType.Array);
		foreach (JsonData gift in state["inbox"])
			answer["inboxList"].Add(gift.ToJson());
		answer["claimMaximum"] = claims["claimMaximum"];
		answer["claimBalance"] = (int)claims["claimMaximum"] - (int)claims["claimed"];
		answer["claimExpiry"] = new DateTimeOffset(DateTime.UtcNow.Date.AddDays(1), TimeSpan.Zero).ToUnixTimeSeconds();
		return Answer(answer);
	}

	/// Claims the gift of the sender and item, or all (while the day's claims last): item 0 is
	/// stamina, any other goes with the player's items.
	static string ClaimInbox(Dictionary<string, string> fields) {
		JsonData user = state["user"];
		JsonData claims = Daily("inboxClaims", "claimed");
		bool all = fields["all"] == "True";
		JsonData answer = new JsonData();
		answer["claimIdList"] = new JsonData();
		answer["claimIdList"].SetJsonType(JsonType.Array);
		JsonData left = new JsonData();
		left.SetJsonType(JsonType.Array);
		foreach (JsonData gift in state["inbox"]) {
			bool claim = (all || (gift["fromUid"].ToString() == fields["fromUid"] && gift["itemId"].ToString() == fields["itemId"] && answer["claimIdList"].Count == 0))
				&& (int)claims["claimed"] < (int)claims["claimMaximum"];
			if (!claim) {
				left.Add(gift);
				continue;
			}
			int amount = (int)gift["itemAmount"];
			if ((int)gift["itemId"] == 0) {
				user["currentStamina"] = (int)user["currentStamina"] + amount;
			} else {
				JsonData items = new JsonData();
				items.SetJsonType(JsonType.Array);
				string id = gift["itemId"].ToString();
				foreach (JsonData item in user["items"]) {
					string[] pair = ((string)item).Split(',');
					if (pair[0] == id) {
						amount += int.Parse(pair[1]);
						continue;
					}
					items.Add(item);
				}
				items.Add(id + "," + amount);
				user["items"] = items;
			}
			claims["claimed"] = (int)claims["claimed"] + 1;
			answer["claimIdList"].Add(gift["itemInboxId"]);
		}
		if (answer["claimIdList"].Count == 0)
			return Error(404, "no gift to claim");
		state["inbox"] = left;
		answer["claimBalance"] = (int)claims["claimMaximum"] - (int)claims["claimed"];
		return Answer(answer);
	}
}
