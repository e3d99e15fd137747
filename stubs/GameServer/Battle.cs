// Stand-in for the game server's battle calls: a floor's waves of enemies for its battle, and the
// loot and exp of a floor won.
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The floor of that id in the player's world, or null.
	static JsonData FindFloor(int floorId) {
		foreach (JsonData floor in state["world"]["floors"])
			if ((int)floor["floorId"] == floorId)
				return floor;
		return null;
	}

	/// The floor's waves, each enemy with its monster's data.
	static string Battle(Dictionary<string, string> fields) {
		JsonData floor = FindFloor(int.Parse(fields["floorId"]));
		if (floor == null)
			return Error(404, "no floor " + fields["floorId"]);
		JsonData waves = JsonMapper.ToObject(floor["waves"].ToJson());
		for (int i = 0; i < waves.Count; i++)
			for (int j = 0; j < waves[i]["enemies"].Count; j++)
				waves[i]["enemies"][j] = CardWithMonster(waves[i]["enemies"][j]);
		JsonData answer = new JsonData();
		answer["waves"] = waves;
		return Answer(answer);
	}

	/// The floor is won: the player gets each enemy's kill coins (its monster's, at its level) and
	/// loot (coins, diamonds, a new card of a monster, an item), the coins of the treasure chests
	/// opened (as coin loot) and the floor's exp; the floor counts as cleared (the world's next
	/// stage opens once its stage's floors are). The answer tells the coins and exp gained and the
	/// loot.
	static string BattleWin(Dictionary<string, string> fields) {
		JsonData floor = FindFloor(int.Parse(fields["floorId"]));
		if (floor == null)
			return Error(404, "no floor " + fields["floorId"]);
		floor["cleared"] = true;
		JsonData user = state["user"];
		int coin = (int)user["coin"], exp = (int)user["exp"];
		JsonData loot = new JsonData();
		loot.SetJsonType(JsonType.Array);
		JsonData waves = floor["waves"];
		for (int i = 0; i < waves.Count; i++) {
			for (int j = 0; j < waves[i]["enemies"].Count; j++) {
				JsonData enemy = CardWithMonster(waves[i]["enemies"][j]);
				user["coin"] = (int)user["coin"] + (int)enemy["baseKillCoin"] + (int)enemy["incKillCoin"] * ((int)enemy["level"] - 1);
				if (enemy.Keys.Contains("loot"))
					loot.Add(enemy["loot"]);
			}
		}
		if (fields.ContainsKey("treasure") && int.Parse(fields["treasure"]) > 0)
			loot.Add(JsonMapper.ToObject("{\"type\":\"coin\",\"id\":0,\"amount\":" + int.Parse(fields["treasure"]) + "}"));
		for (int i = 0; i < loot.Count; i++)
			GiveLoot(user, loot[i]);
		if (floor.Keys.Contains("exp"))
			user["exp"] = (int)user["exp"] + (int)floor["exp"];
		JsonData answer = new JsonData();
		answer["coin"] = (int)user["coin"] - coin;
		answer["exp"] = (int)user["exp"] - exp;
		answer["loot"] = loot;
		return Answer(answer);
	}

	static void GiveLoot(JsonData user, JsonData loot) {
		int id = (int)loot["id"], amount = (int)loot["amount"];
		switch ((string)loot["type"]) {
			case "coin":
				user["coin"] = (int)user["coin"] + amount;
				break;
			case "diamond":
				user["diamond"] = (int)user["diamond"] + amount;
				break;
			case "monster":
				AddCard(user, id);
				break;
			case "item":
				JsonData items = user["items"];
				for (int i = 0; i < items.Count; i++) {
					string[] item = ((string)items[i]).Split(',');
					if (int.Parse(item[0]) == id) {
						items[i] = id + "," + (int.Parse(item[1]) + amount);
						return;
					}
				}
				items.Add(id + "," + amount);
				break;
		}
	}
}
