// Stand-in for the game server's battle calls: a floor's waves of enemies for its battle, and the
// loot and exp of a floor won.
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The floor of that id in the player's data: the object with that floorId and its waves.
	static JsonData FindFloor(JsonData data, int floorId) {
		if (data.IsObject) {
			if (data.Keys.Contains("floorId") && (int)data["floorId"] == floorId && data.Keys.Contains("waves"))
				return data;
			foreach (string key in data.Keys) {
				JsonData found = FindFloor(data[key], floorId);
				if (found != null)
					return found;
			}
		}
		else if (data.IsArray) {
			for (int i = 0; i < data.Count; i++) {
				JsonData found = FindFloor(data[i], floorId);
				if (found != null)
					return found;
			}
		}
		return null;
	}

	/// The floor's waves, each enemy with its monster's data.
	static string Battle(Dictionary<string, string> fields) {
		JsonData floor = FindFloor(state, int.Parse(fields["floorId"]));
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
	/// loot (coins, diamonds, a new card of a monster, an item) and the floor's exp; the floor counts
	/// as cleared (the world's next stage opens once its stage's floors are).
	static string BattleWin(Dictionary<string, string> fields) {
		JsonData floor = FindFloor(state, int.Parse(fields["floorId"]));
		if (floor == null)
			return Error(404, "no floor " + fields["floorId"]);
		floor["cleared"] = true;
		JsonData user = state["user"];
		JsonData waves = floor["waves"];
		for (int i = 0; i < waves.Count; i++) {
			for (int j = 0; j < waves[i]["enemies"].Count; j++) {
				JsonData enemy = CardWithMonster(waves[i]["enemies"][j]);
				user["coin"] = (int)user["coin"] + (int)enemy["baseKillCoin"] + (int)enemy["incKillCoin"] * ((int)enemy["level"] - 1);
				if (enemy.Keys.Contains("loot"))
					GiveLoot(user, enemy["loot"]);
			}
		}
		if (floor.Keys.Contains("exp"))
			user["exp"] = (int)user["exp"] + (int)floor["exp"];
		return Answer(new JsonData());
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
				JsonData cards = user["cards"];
				int cardId = 0;
				for (int i = 0; i < cards.Count; i++)
					cardId = System.Math.Max(cardId, (int)cards[i]["cardId"]);
				JsonData card = JsonMapper.ToObject("{\"cardId\":" + (cardId + 1) + ",\"monsterId\":" + id + ",\"exp\":0,\"level\":1,\"skillLevel\":1,\"bonus\":0,\"bookmark\":false,\"viewed\":false,\"created\":0,\"expireTimeStampInSec\":0}");
				cards.Add(card);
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
