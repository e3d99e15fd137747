// Stand-in for the game's server: the preferences' call (the player's profile: the name, and the
// social account bound to the player).
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The profile fields the client may change.
	static readonly string[] _profileFields = { "name", "locale", "attribute", "social_uid", "social_name", "social_type" };

	/// Keeps the profile fields posted; an empty name is refused.
	static string UpdateProfile(Dictionary<string, string> fields) {
		string name;
		if (fields.TryGetValue("name", out name) && name.Trim() == "")
			return Error(400, "empty name");
		JsonData user = state["user"];
		foreach (string key in _profileFields) {
			string value;
			if (fields.TryGetValue(key, out value))
				user[key] = value;
		}
		return Answer(new JsonData());
	}
}
