using System;
using System.Collections.Generic;

namespace WWWTest {
	/// <summary>
	/// Reports to the game's server.
	/// </summary>
	public static class Log {
		/// <summary>
		/// Sends the exception, its message and where it was thrown, to the server's report call.
		/// </summary>
		public static void Important(Exception e) {
			Dictionary<string, string> fields = new Dictionary<string, string>();
			fields["report"] = e.ToString();
			GameServer.Request(Core.Config.API_Base_URL + "/report", fields, answer => { });
		}
	}
}
