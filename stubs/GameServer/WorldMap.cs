// Stand-in for the game's server, its world map calls: the world the player plays, and entering a floor.
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The world: its zones, stages and floors with the player's progress, and the monster table.
	static string World() {
		JsonData answer = new JsonData();
		answer["code"] = 0;
		answer["message"] = "";
		answer["world"] = state["world"];
		return answer.ToJson();
	}

	/// Enters a floor: its stamina is taken from the player (refused when the player has too
	/// little), one of the player's entries on it is used, and the floor is answered as the current dungeon.
	static string EnterFloor(Dictionary<string, string> fields) {
		int floorId = int.Parse(fields["floorId"]);
		JsonData floors = state["world"]["floors"];
		for (int i = 0; i < floors.Count; i++) {
			JsonData floor = floors[i];
			if ((int)floor["floorId"] != floorId)
				continue;
			JsonData user = state["user"];
			if ((int)user["currentStamina"] < (int)floor["stamina"])
				return Error(402, "not enough stamina");
			user["currentStamina"] = (int)user["currentStamina"] - (int)floor["stamina"];
			floor["floorRemainCount"] = (int)floor["floorRemainCount"] - 1;

			JsonData answer = new JsonData();
			answer["code"] = 0;
			answer["message"] = "";
			answer["currentStamina"] = user["currentStamina"];
			answer["currDungeon"] = floorId;
			return answer.ToJson();
		}
		return Error(404, "no floor " + floorId);
	}
}
