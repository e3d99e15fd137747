// Stand-in for the game's server: its report call, which keeps the debug reports the client sends.
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The reports sent so far, oldest first.
	public static JsonData reports {
		get {
			if (!state.ContainsKey("reports")) {
				state["reports"] = new JsonData();
				state["reports"].SetJsonType(JsonType.Array);
			}
			return state["reports"];
		}
	}

	/// Keeps the report.
	static string Report(Dictionary<string, string> fields) {
		reports.Add(fields["report"]);
		return Answer(new JsonData());
	}
}
