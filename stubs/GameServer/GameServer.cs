// Stand-in for the game's server, run in process: answers the client's calls from the state it keeps.
using System;
using System.Collections.Generic;

public static class GameServer {
	/// The config the server hands to a booting client: where its services are (empty: this
	/// stand-in, in process; patches: the patch server stand-in) and the lowest client version it serves.
	public static readonly Dictionary<string, object> config = new Dictionary<string, object> {
		{ "API_Base_URL", "" },
		{ "Patch_Server_URL", PatchServer.url },
		{ "tcMinVersion", 2.0f },
	};

	public static void GetConfig(string url, Action<Dictionary<string, object>> onSuccess) {
		onSuccess(new Dictionary<string, object>(config));
	}
}
