// Stand-in for the game's server, its shop: the offers and their prices, diamonds spent on stamina
// and on box and friend slots, the card draws (by each draw's odds over the monster table), the
// diamond packs, and the diamonds of a pack the store reports paid.
using System;
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	static readonly Random _random = new Random();

	/// The shop's offers as the client sees them: the prices and the draws, without the odds.
	static string ShopOffers() {
		JsonData answer = JsonMapper.ToObject(state["shop"].ToJson());
		answer.Remove("purchaseOptions");
		for (int i = 0; i < answer["draws"].Count; i++)
			answer["draws"][i].Remove("odds");
		return Answer(answer);
	}

	/// Spends the offer's diamonds on it: full stamina, or more box or friend slots.
	static string Spend(string call) {
		JsonData user = state["user"];
		JsonData offer = state["shop"][call];
		if (call == "recoverStamina" && (int)user["currentStamina"] >= (int)user["maxStamina"])
			return Error(409, "stamina is full");
		if ((int)user["diamond"] < (int)offer["diamond"])
			return Error(402, "not enough diamonds");
		user["diamond"] = (int)user["diamond"] - (int)offer["diamond"];
		if (call == "recoverStamina")
			user["currentStamina"] = (int)user["maxStamina"];
		else {
			string capacity = call == "extendBox" ? "inventoryCapacity" : "friendsCapacity";
			user[capacity] = (int)user[capacity] + (int)offer["slots"];
		}
		return Answer(new JsonData());
	}

	/// Draws the quantity of cards of the draw for its price: its cost in what its key names
	/// ("diamond", "friendPoint" or an item id) and its coins. Each card's monster is picked by the draw's odds
	/// ([monsterId, weight] pairs); a card is new when the player held no card of its monster.
	static string Draw(Dictionary<string, string> fields) {
		JsonData user = state["user"];
		JsonData draw = null;
		foreach (JsonData d in state["shop"]["draws"])
			if ((string)d["key"] == fields["key"])
				draw = d;
		if (draw == null)
			return Error(404, "no such draw");
		int quantity = int.Parse(fields["quantity"]);
		string currency = fields["key"];
		int cost = (int)draw["cost"] * quantity, coin = (int)draw["coin"] * quantity;
		int itemIndex = -1, held;
		if (currency == "diamond" || currency == "friendPoint")
			held = (int)user[currency];
		else {
			held = 0;
			for (int i = 0; i < user["items"].Count; i++)
				if (((string)user["items"][i]).StartsWith(currency + ",")) {
					itemIndex = i;
					held = int.Parse(((string)user["items"][i]).Split(',')[1]);
				}
		}
		if (held < cost || (int)user["coin"] < coin)
			return Error(402, "not enough " + (held < cost ? currency : "coin"));

		if (itemIndex < 0)
			user[currency] = held - cost;
		else
			user["items"][itemIndex] = currency + "," + (held - cost);
		user["coin"] = (int)user["coin"] - coin;

		JsonData drawn = new JsonData();
		drawn.SetJsonType(JsonType.Array);
		for (int n = 0; n < quantity; n++) {
			int total = 0, pick = 0;
			foreach (JsonData odd in draw["odds"])
				total += (int)odd[1];
			int roll = _random.Next(total);
			foreach (JsonData odd in draw["odds"]) {
				roll -= (int)odd[1];
				if (roll < 0) {
					pick = (int)odd[0];
					break;
				}
			}
			bool isNew = true;
			foreach (JsonData c in user["cards"])
				if ((int)c["monsterId"] == pick)
					isNew = false;
			JsonData result = new JsonData();
			result["cardId"] = AddCard(user, pick)["cardId"];
			result["isNew"] = isNew;
			drawn.Add(result);
		}
		JsonData answer = new JsonData();
		answer["drawn"] = drawn;
		return Answer(answer);
	}

	/// The diamond packs on sale.
	static string PurchaseOptions() {
		JsonData answer = new JsonData();
		answer["options"] = JsonMapper.ToObject(state["shop"]["purchaseOptions"].ToJson());
		return Answer(answer);
	}

	/// The store reports the pack (its product id) paid: its diamonds go to the player, and the
	/// purchase to the transaction log.
	static string Purchase(Dictionary<string, string> fields) {
		foreach (JsonData option in state["shop"]["purchaseOptions"])
			if ((string)option["productIdentifier"] == fields["productId"]) {
				state["user"]["diamond"] = (int)state["user"]["diamond"] + (int)option["diamonds"];
				state["transactions"].Add(fields["productId"]);
				JsonData answer = new JsonData();
				answer["diamonds"] = (int)option["diamonds"];
				return Answer(answer);
			}
		return Error(404, "no such product");
	}

	/// The purchases made, by product id.
	static string Transactions() {
		JsonData answer = new JsonData();
		answer["transactions"] = JsonMapper.ToObject(state["transactions"].ToJson());
		return Answer(answer);
	}

	/// A success answer: code 0, the player as it now stands and the server's time.
	static string Answer(JsonData answer) {
		answer["code"] = 0;
		answer["message"] = "";
		answer["user"] = UserWithCards(state["user"]);
		answer["serverTime"] = Now;
		return answer.ToJson();
	}
}
