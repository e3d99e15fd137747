// Stand-in for the game's server, run in process: answers the client's calls from the state it keeps.
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

public static partial class GameServer {
	/// The config the server hands to a booting client: where its services are (empty: this
	/// stand-in, in process; patches: the patch server stand-in; the helpdesk site: this machine) and
	/// the lowest client version it serves.
	public static readonly Dictionary<string, object> config = new Dictionary<string, object> {
		{ "API_Base_URL", "" },
		{ "Patch_Server_URL", PatchServer.url },
		{ "helpdeskUrl", "http://localhost/helpdesk" },
		{ "tcMinVersion", 2.0f },
	};

	public static void GetConfig(string url, Action<Dictionary<string, object>> onSuccess) {
		onSuccess(new Dictionary<string, object>(config));
	}

	/// The one player's state, seeded from the data file shipped with the game (player.json):
	/// the monster book, the user with cards, items, teams and friends, the inbox, the ranking and the broadcast messages.
	static JsonData _state;

	/// The sign-in account (social type and open id) bound to the player by its first login.
	static string _boundAccount;

	public static JsonData state {
		get {
			if (_state == null) {
				using (Stream stream = typeof(GameServer).Assembly.GetManifestResourceStream("GameServer.player.json"))
				using (StreamReader reader = new StreamReader(stream))
					_state = JsonMapper.ToObject(reader.ReadToEnd());
			}
			return _state;
		}
	}

	/// Starts the server afresh from its data file.
	public static void Reset() {
		_state = null;
		_boundAccount = null;
	}

	/// Answers a call: the call is the url's last part, the fields are what the client posts.
	/// The answer is JSON: code 0 and the data, or an error code and its message.
	public static void Request(string url, Dictionary<string, string> fields, Action<string> onAnswer) {
		string call = url.Substring(url.LastIndexOf('/') + 1);
		RechargeStamina();
		switch (call) {
			case "login":
				onAnswer(Login(fields));
				break;
			case "messages":
				onAnswer(Messages());
				break;
			case "battle":
				onAnswer(Battle(fields));
				break;
			case "battleWin":
				onAnswer(BattleWin(fields));
				break;
			case "world":
				onAnswer(World());
				break;
			case "enterFloor":
				onAnswer(EnterFloor(fields));
				break;
			case "shop":
				onAnswer(ShopOffers());
				break;
			case "recoverStamina":
			case "extendBox":
			case "extendFriend":
				onAnswer(Spend(call));
				break;
			case "draw":
				onAnswer(Draw(fields));
				break;
			case "purchaseOptions":
				onAnswer(PurchaseOptions());
				break;
			case "purchase":
				onAnswer(Purchase(fields));
				break;
			case "transactions":
				onAnswer(Transactions());
				break;
			case "updateProfile":
				onAnswer(UpdateProfile(fields));
				break;
			case "inventory":
				onAnswer(Box());
				break;
			case "sell":
				onAnswer(Sell(fields));
				break;
			case "merge":
				onAnswer(Merge(fields));
				break;
			case "evolve":
				onAnswer(Evolve(fields));
				break;
			case "teams":
				onAnswer(SetTeams(fields));
				break;
			case "report":
				onAnswer(Report(fields));
				break;
			case "storyMonsters":
				onAnswer(StoryMonsters());
				break;
			case "sevenDays":
				onAnswer(SevenDays());
				break;
			case "sevenDaysClaim":
				onAnswer(ClaimSevenDays());
				break;
			case "fixedTimeReward":
				onAnswer(FixedTimeReward());
				break;
			case "fixedTimeRewardClaim":
				onAnswer(ClaimFixedTimeReward(fields));
				break;
			case "friends":
				onAnswer(Answer(new JsonData()));
				break;
			case "removeFriend":
				onAnswer(RemoveFriend(fields));
				break;
			case "acceptFriend":
				onAnswer(AnswerRequest(fields, true));
				break;
			case "rejectFriend":
				onAnswer(AnswerRequest(fields, false));
				break;
			case "searchFriend":
				onAnswer(SearchFriend(fields));
				break;
			case "addFriend":
				onAnswer(AddFriend(fields));
				break;
			case "rewards":
				onAnswer(Rewards());
				break;
			case "claimReward":
				onAnswer(ClaimReward(fields));
				break;
			case "ranking":
				onAnswer(Ranking(fields));
				break;
			case "sendStamina":
				onAnswer(SendStamina(fields));
				break;
			case "inbox":
				onAnswer(Inbox());
				break;
			case "claimInbox":
				onAnswer(ClaimInbox(fields));
				break;
			default:
				onAnswer(Error(404, "unknown call " + call));
				break;
		}
	}

	/// Signs the account in: its token must be the sign-in service's; the first account to log
	/// in owns the player, and a new session is handed out.
	static string Login(Dictionary<string, string> fields) {
		string account = fields["socialType"] + ":" + fields["openId"];
		if (!SignInService.Verify(fields["openId"], fields["openKey"]))
			return Error(401, "sign-in refused");
		if (_boundAccount != null && _boundAccount != account)
			return Error(403, "account not bound to this player");
		_boundAccount = account;

		JsonData user = state["user"];
		user["session"] = Guid.NewGuid().ToString("N");
		user["lastlogin"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		return Answer(new JsonData());
	}

	/// The broadcast messages: the rolling ones with their time ranges, and the time stamp of the
	/// latest emergency notice (0: none).
	static string Messages() {
		return Answer(JsonMapper.ToObject(state["messages"].ToJson()));
	}

	/// The user as the client reads it: each card (and the helper cards) with its monster's data.
	static JsonData UserWithCards(JsonData user) {
		JsonData result = JsonMapper.ToObject(user.ToJson());
		JsonData cards = result["cards"];
		for (int i = 0; i < cards.Count; i++) {
			cards[i] = CardWithMonster(cards[i]);
			if ((int)cards[i]["cardId"] == (int)result["helperCardId"])
				result["helperCard"] = cards[i];
		}
		foreach (string list in new[] { "friends", "friendRequests" })
			for (int i = 0; i < result[list].Count; i++)
				result[list][i]["helperCard"] = CardWithMonster(result[list][i]["helperCard"]);
		return result;
	}

	static JsonData CardWithMonster(JsonData card) {
		JsonData merged = new JsonData();
		JsonData monster = MonsterOf(card);
		if (monster != null)
			foreach (string key in monster.Keys)
				merged[key] = monster[key];
		foreach (string key in card.Keys)
			merged[key] = card[key];
		return merged;
	}

	static string Error(int code, string message) {
		JsonData answer = new JsonData();
		answer["code"] = code;
		answer["message"] = message;
		return answer.ToJson();
	}
}
