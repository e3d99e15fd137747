// Stand-in for the game's server, its card box: the box itself, selling cards for coins, feeding
// cards to another (upgrade), evolving a card with its material cards, and the player's teams.
using System;
using System.Collections.Generic;
using LitJson;

public static partial class GameServer {
	/// The player's card of the id, or null.
	static JsonData BoxCard(int cardId) {
		foreach (JsonData card in state["user"]["cards"])
			if ((int)card["cardId"] == cardId)
				return card;
		return null;
	}

	/// A new card of the monster in the player's box: level 1, under the next card id.
	static JsonData AddCard(JsonData user, int monsterId) {
		int cardId = 0;
		foreach (JsonData card in user["cards"])
			cardId = Math.Max(cardId, (int)card["cardId"]);
		JsonData added = JsonMapper.ToObject("{\"exp\":0,\"level\":1,\"skillLevel\":1,\"bonus\":0,\"bookmark\":false,\"viewed\":false,\"expireTimeStampInSec\":0}");
		added["cardId"] = cardId + 1;
		added["monsterId"] = monsterId;
		added["created"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		user["cards"].Add(added);
		return added;
	}

	static JsonData MonsterOf(JsonData card) {
		foreach (JsonData monster in state["monsters"])
			if ((int)monster["monsterId"] == (int)card["monsterId"])
				return monster;
		return null;
	}

	/// The cards of the ids ("1,2,3"): each the player's, in no team and not the helper.
	static List<JsonData> FreeCards(string cardIds, out string refusal) {
		List<JsonData> cards = new List<JsonData>();
		refusal = null;
		foreach (string id in cardIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
			JsonData card = BoxCard(int.Parse(id));
			if (card == null || cards.Contains(card))
				refusal = "no such card " + id;
			else if (InTeam((int)card["cardId"]) || (int)card["cardId"] == (int)state["user"]["helperCardId"])
				refusal = "card " + id + " is in a team";
			else
				cards.Add(card);
		}
		return cards;
	}

	static bool InTeam(int cardId) {
		foreach (JsonData team in state["user"]["teams"])
			foreach (JsonData id in team)
				if ((int)id == cardId)
					return true;
		return false;
	}

	/// A figure of the card's monster at the card's level: base + increase a level above the first.
	static int AtLevel(JsonData card, string name) {
		JsonData monster = MonsterOf(card);
		return (int)monster["base" + name] + (int)monster["inc" + name] * ((int)card["level"] - 1);
	}

	static void RemoveCards(List<JsonData> gone) {
		JsonData cards = state["user"]["cards"], kept = new JsonData();
		kept.SetJsonType(JsonType.Array);
		foreach (JsonData card in cards)
			if (!gone.Contains(card))
				kept.Add(card);
		state["user"]["cards"] = kept;
	}

	/// The player's box: the cards and the capacity, in the player.
	static string Box() {
		return Answer(new JsonData());
	}

	/// Sells the cards (cardIds) for their coins: each its monster's sell coins at its level.
	static string Sell(Dictionary<string, string> fields) {
		string refusal;
		List<JsonData> cards = FreeCards(fields["cardIds"], out refusal);
		if (refusal != null || cards.Count == 0)
			return Error(409, refusal ?? "no card to sell");
		int coins = 0;
		foreach (JsonData card in cards)
			coins += AtLevel(card, "SellCoin");
		state["user"]["coin"] = (int)state["user"]["coin"] + coins;
		RemoveCards(cards);
		JsonData answer = new JsonData();
		answer["coins"] = coins;
		return Answer(answer);
	}

	/// Feeds the sacrifices (sacrificeIds) to the card (cardId): their merge exp is added to its
	/// exp and costs as many coins; its level is the highest the exp reaches (a level L needs
	/// 25 × exp type × L(L-1)/2), up to its monster's top level.
	static string Merge(Dictionary<string, string> fields) {
		JsonData card = BoxCard(int.Parse(fields["cardId"]));
		string refusal;
		List<JsonData> sacrifices = FreeCards(fields["sacrificeIds"], out refusal);
		if (card == null || sacrifices.Contains(card))
			refusal = "no such card " + fields["cardId"];
		if (refusal != null || sacrifices.Count == 0)
			return Error(409, refusal ?? "no card to feed");
		int gained = 0;
		foreach (JsonData sacrifice in sacrifices)
			gained += AtLevel(sacrifice, "MergeExp");
		if ((int)state["user"]["coin"] < gained)
			return Error(402, "not enough coin");
		state["user"]["coin"] = (int)state["user"]["coin"] - gained;
		JsonData monster = MonsterOf(card);
		int exp = (int)card["exp"] + gained, level = (int)card["level"];
		while (level < (int)monster["maxLevel"] && 25 * (int)monster["expType"] * (level + 1) * level / 2 <= exp)
			level++;
		card["exp"] = exp;
		card["level"] = level;
		RemoveCards(sacrifices);
		JsonData answer = new JsonData();
		answer["exp"] = gained;
		return Answer(answer);
	}

	/// Evolves the card (cardId) into its monster's evolution: the card must be at its top level,
	/// the player must hold a free card of each monster of the evolution rule (used up) and the
	/// evolve coins. The card starts again at level 1.
	static string Evolve(Dictionary<string, string> fields) {
		JsonData card = BoxCard(int.Parse(fields["cardId"]));
		if (card == null)
			return Error(404, "no such card");
		JsonData monster = MonsterOf(card);
		if ((int)monster["evolveMonsterId"] == 0)
			return Error(409, "the card does not evolve");
		if ((int)card["level"] < (int)monster["maxLevel"])
			return Error(409, "the card is not at its top level");
		List<JsonData> materials = new List<JsonData>();
		foreach (JsonData monsterId in monster["evolutionRule"]) {
			JsonData material = null;
			foreach (JsonData other in state["user"]["cards"])
				if (material == null && other != card && !materials.Contains(other) && (int)other["monsterId"] == (int)monsterId
				    && !InTeam((int)other["cardId"]) && (int)other["cardId"] != (int)state["user"]["helperCardId"])
					material = other;
			if (material == null)
				return Error(409, "a material card is missing");
			materials.Add(material);
		}
		if ((int)state["user"]["coin"] < (int)monster["baseEvolveCoin"])
			return Error(402, "not enough coin");
		state["user"]["coin"] = (int)state["user"]["coin"] - (int)monster["baseEvolveCoin"];
		card["monsterId"] = (int)monster["evolveMonsterId"];
		card["level"] = 1;
		card["exp"] = 0;
		RemoveCards(materials);
		return Answer(new JsonData());
	}

	/// Keeps the teams (teams: "1,2,0,0,0;2,0,0,0,0;..."; 0 an empty place): as many as the
	/// player's teams, each of the team size, of the player's cards.
	static string SetTeams(Dictionary<string, string> fields) {
		JsonData user = state["user"], teams = new JsonData();
		teams.SetJsonType(JsonType.Array);
		string[] given = fields["teams"].Split(';');
		if (given.Length != user["teams"].Count)
			return Error(409, "wrong number of teams");
		foreach (string t in given) {
			JsonData team = new JsonData();
			team.SetJsonType(JsonType.Array);
			foreach (string id in t.Split(',')) {
				if (int.Parse(id) != 0 && BoxCard(int.Parse(id)) == null)
					return Error(409, "no such card " + id);
				team.Add(int.Parse(id));
			}
			if (team.Count != (int)user["teamSize"])
				return Error(409, "wrong team size");
			teams.Add(team);
		}
		user["teams"] = teams;
		return Answer(new JsonData());
	}
}
