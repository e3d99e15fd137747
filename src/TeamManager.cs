using System.Collections.Generic;

/// <summary>
/// The player's teams, as the server keeps them.
/// </summary>
public static class TeamManager {
	public static List<Team> Team {
		get { return new List<Team>(ServerCom.user.teams); }
	}
}
