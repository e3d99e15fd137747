// Stand-in for the game's server, its world map calls: the world the player plays, entering a floor,
// and the stamina recharged over time.
using System;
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

	/// Recharges the player's stamina as the game does: one for each of its intervals
	/// (BudgetAccountingTable's) of the game's clock since the last recharge, up to the most; at the
	/// most, the count starts again now.
	static void RechargeStamina() {
		JsonData user = state["user"];
		int now = (int)Game.timeInSeconds, interval = BudgetAccountingTable.costMolecules[Resource.STAMINA];
		int stamina = (int)user["currentStamina"], most = (int)user["maxStamina"], last = (int)user["lastStaminaRecharge"];
		int recharged = Math.Max(0, Math.Min((now - last) / interval, most - stamina));
		user["currentStamina"] = stamina + recharged;
		user["lastStaminaRecharge"] = stamina + recharged >= most ? now : last + recharged * interval;
	}
}
