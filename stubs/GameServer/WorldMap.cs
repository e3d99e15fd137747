// Stand-in for the game's server, its world map calls: the world the player plays, and entering a floor.
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The world: its zones, stages and floors with the player's progress, and the monster table.
	static string World() {
		JsonData answer = new JsonData();
		answer["world"] = state["world"];
		return Answer(answer);
	}

	/// Enters a floor: its stamina is taken from the player (refused when the player has too
	/// little), one of the player's entries on it is used, and the floor is the current dungeon.
	static string EnterFloor(Dictionary<string, string> fields) {
		JsonData user = state["user"];
		JsonData floor = FindFloor(int.Parse(fields["floorId"]));
		if (floor == null)
			return Error(404, "no floor " + fields["floorId"]);
		if ((int)user["currentStamina"] < (int)floor["stamina"])
			return Error(402, "not enough stamina");
		user["currentStamina"] = (int)user["currentStamina"] - (int)floor["stamina"];
		floor["floorRemainCount"] = (int)floor["floorRemainCount"] - 1;
		JsonData answer = new JsonData();
		answer["currDungeon"] = floor["floorId"];
		return Answer(answer);
	}
}
