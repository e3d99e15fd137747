// Stand-in for the sign-in services (QQ and WeChat through the platform's SDK, email accounts): signs this device's player in.
using System;
using System.Collections.Generic;
using LitJson;

public static class SignInService {
	/// The accounts signed in, by social type and open id: the token last handed out.
	static readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

	/// The email accounts: address and the password as given.
	static readonly Dictionary<string, string> _emailAccounts = new Dictionary<string, string>();

	/// The social types this device can sign in with (the platform's apps installed).
	public static readonly List<string> available = new List<string> { "QQ", "WeChat", "email" };

	/// The device's account of the social type, signed in with a new token; null when the type
	/// can't sign in here.
	public static TencentLoginData Login(string socialType) {
		if (!available.Contains(socialType))
			return null;
		TencentLoginData data = new TencentLoginData();
		data.openId = socialType.ToLowerInvariant() + "-device-player";
		data.openKey = NewToken(socialType, data.openId);
		data.payToken = Guid.NewGuid().ToString("N");
		data.pf = socialType.ToLowerInvariant();
		data.pfKey = Guid.NewGuid().ToString("N");
		data.sessionType = socialType == "QQ" ? "kp_actoken" : "wc_actoken";
		data.sessionId = socialType == "QQ" ? "openid" : "hy_gameid";
		data.channelId = "0";
		return data;
	}

	public static void Logout(string socialType, string openId) {
		_tokens.Remove(socialType + ":" + openId);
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
		return new Dictionary<string, string> { { "openId", email }, { "openKey", NewToken("email", email) } };
	}

	/// Whether the token is the one handed to the account at its last sign-in (what the game's
	/// server asks).
	public static bool Verify(string socialType, string openId, string openKey) {
		string token;
		return _tokens.TryGetValue(socialType + ":" + openId, out token) && token == openKey;
	}

	static string NewToken(string socialType, string openId) {
		string token = Guid.NewGuid().ToString("N");
		_tokens[socialType + ":" + openId] = token;
		return token;
	}
}
