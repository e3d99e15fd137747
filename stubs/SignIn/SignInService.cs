// Stand-in for the sign-in services (QQ and WeChat through the platform's SDK and web API, email accounts): signs this device's player in.
using System;
using System.Collections.Generic;
using LitJson;

public static class SignInService {
	/// The accounts signed in, by open id: the token last handed out.
	static readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

	/// The email accounts: address and the password as given.
	static readonly Dictionary<string, string> _emailAccounts = new Dictionary<string, string>();

	/// The social types this device can sign in with (the platform's apps installed).
	public static readonly List<string> available = new List<string> { "QQ", "WeChat" };

	/// The heartbeats each signed-in account has sent.
	public static readonly Dictionary<string, int> heartbeats = new Dictionary<string, int>();

	/// What was shared: platform, kind, title and the url or image file.
	public static readonly List<string> shared = new List<string>();

	/// The friends of the device's player on the platform: open id, nickname, picture.
	static readonly string[][] _friends = {
		new[] { "friend-ally", "Ally", "http://localhost/pictures/ally.png" },
		new[] { "friend-rival", "Rival", "http://localhost/pictures/rival.png" },
	};

	/// The privacy policy, page by page.
	static readonly string[] _privacyPages = {
		"Privacy policy\nWe keep your account id, your game progress and your purchases to run the game.",
		"We share no personal data with others, except where the law requires it.",
	};

	/// Forgets every account, token and record.
	public static void Reset() {
		_tokens.Clear();
		_emailAccounts.Clear();
		heartbeats.Clear();
		shared.Clear();
	}

	/// The device's account of the social type, signed in with a new token; null when the type
	/// can't sign in here.
	public static TencentLoginData Login(string socialType) {
		if (!available.Contains(socialType))
			return null;
		TencentLoginData data = new TencentLoginData();
		data.openId = socialType.ToLowerInvariant() + "-device-player";
		data.openKey = NewToken(data.openId);
		data.payToken = Guid.NewGuid().ToString("N");
		data.pf = socialType.ToLowerInvariant();
		data.pfKey = Guid.NewGuid().ToString("N");
		data.sessionType = socialType == "QQ" ? "kp_actoken" : "wc_actoken";
		data.sessionId = socialType == "QQ" ? "openid" : "hy_gameid";
		data.channelId = "0";
		return data;
	}

	public static void Logout(string openId) {
		_tokens.Remove(openId);
	}

	/// A new email account; false when the address has one.
	public static bool RegisterEmail(string email, string password) {
		if (_emailAccounts.ContainsKey(email))
			return false;
		_emailAccounts[email] = password;
		return true;
	}

	/// The email account signed in: its open id and token; null on a wrong address or password.
	public static Dictionary<string, string> LoginEmail(string email, string password) {
		string known;
		if (!_emailAccounts.TryGetValue(email, out known) || known != password)
			return null;
		return new Dictionary<string, string> { { "openId", email }, { "openKey", NewToken(email) } };
	}

	/// Whether the token is the one handed to the account at its last sign-in (what the game's
	/// server asks).
	public static bool Verify(string openId, string openKey) {
		string token;
		return openId != null && _tokens.TryGetValue(openId, out token) && token == openKey;
	}

	public static void Share(string platform, string kind, string title, string urlOrImage) {
		shared.Add(platform + " " + kind + " " + title + " " + urlOrImage);
	}

	/// The platform's web calls, by the url's last part: heartbeat, the player's and the friends'
	/// profiles (QQ or WeChat form, by the account), the privacy policy's pages.
	public static void Request(string url, Dictionary<string, string> fields, Action<string> onAnswer) {
		Uri uri = new Uri(url);
		string call = uri.Segments[uri.Segments.Length - 1];
		Dictionary<string, string> query = new Dictionary<string, string>(fields);
		foreach (string pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			query[pair.Split('=')[0]] = pair.Split('=')[1];

		if (call.EndsWith(".txt")) {
			int page = int.Parse(call.Substring(0, call.Length - 4));
			onAnswer(page >= 1 && page <= _privacyPages.Length ? _privacyPages[page - 1] : "");
			return;
		}

		string openId;
		query.TryGetValue("openid", out openId);
		string token;
		if (!query.TryGetValue("access_token", out token))
			query.TryGetValue("accessToken", out token);
		JsonData answer = new JsonData();
		if (!Verify(openId, token)) {
			answer["ret"] = 1006;
			answer["msg"] = "access token expired";
			onAnswer(answer.ToJson());
			return;
		}
		answer["ret"] = 0;
		answer["msg"] = "";
		bool weChat = openId.StartsWith("wechat");

		switch (call) {
			case "heartbeat":
				int beats;
				heartbeats.TryGetValue(openId, out beats);
				heartbeats[openId] = beats + 1;
				break;
			case "get_user_info":
				answer["nickName"] = "Hero";
				answer["gender"] = "male";
				answer["picture40"] = "http://localhost/pictures/hero40.png";
				answer["picture100"] = "http://localhost/pictures/hero100.png";
				break;
			case "userinfo":
				answer["lists"] = new JsonData();
				answer["lists"].Add(Profile(new[] { openId, "Hero", "http://localhost/pictures/hero.png" }, true));
				break;
			case "get_friend_list":
				answer["lists"] = new JsonData();
				answer["lists"].SetJsonType(JsonType.Array);
				foreach (string[] friend in _friends)
					answer["lists"].Add(Profile(friend, weChat));
				break;
			default:
				answer["ret"] = 404;
				answer["msg"] = "unknown call " + call;
				break;
		}
		onAnswer(answer.ToJson());
	}

	static JsonData Profile(string[] friend, bool weChat) {
		JsonData profile = new JsonData();
		profile["openid"] = friend[0];
		profile["nickName"] = friend[1];
		if (weChat) {
			profile["sex"] = 1;
			profile["picture"] = friend[2];
			profile["provice"] = "";
			profile["city"] = "";
		} else {
			profile["gender"] = "male";
			profile["figureurl_qq"] = friend[2];
		}
		return profile;
	}

	static string NewToken(string openId) {
		string token = Guid.NewGuid().ToString("N");
		_tokens[openId] = token;
		return token;
	}
}
