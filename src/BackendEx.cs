using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The card box's calls to the game's server, run as coroutines. Each hands the server's answer
/// to onDone once the player is up to date from it (ServerCom.Call), or null when the server
/// refused, its message shown.
/// </summary>
public static class BackendEx {
	/// <summary>
	/// The player's box: the cards and the capacity.
	/// </summary>
	public static IEnumerator GetUserAuthInventory(Action<JsonData> onDone) {
		return _Call("inventory", new Dictionary<string, string>(), onDone);
	}

	/// <summary>
	/// Evolves the card with the material cards its monster's evolution rule names.
	/// </summary>
	public static IEnumerator EvolveMonster(int cardId, Action<JsonData> onDone) {
		return _Call("evolve", new Dictionary<string, string> { { "cardId", cardId.ToString() } }, onDone);
	}

	/// <summary>
	/// Sells the cards; the answer's "coins" are what they fetched.
	/// </summary>
	public static IEnumerator SellCards(List<Card> cards, Action<JsonData> onDone) {
		return _Call("sell", new Dictionary<string, string> { { "cardIds", _Ids(cards) } }, onDone);
	}

	/// <summary>
	/// Feeds the sacrifices to the card; the answer's "exp" is the exp it gained.
	/// </summary>
	public static IEnumerator MergeCards(Card card, List<Card> sacrifices, Action<JsonData> onDone) {
		return _Call("merge", new Dictionary<string, string> { { "cardId", card.cardId.ToString() }, { "sacrificeIds", _Ids(sacrifices) } }, onDone);
	}

	/// <summary>
	/// Keeps the teams: each the ids of its cards by place, 0 for an empty place.
	/// </summary>
	public static IEnumerator SetTeams(Team[] teams, int teamSize, Action<JsonData> onDone) {
		List<string> list = new List<string>();
		foreach (Team team in teams) {
			List<Card> places = new List<Card>();
			for (int pos = 0; pos < teamSize; pos++)
				places.Add(team.cards.ContainsKey(pos) ? team.cards[pos] : null);
			list.Add(_Ids(places));
		}
		return _Call("teams", new Dictionary<string, string> { { "teams", string.Join(";", list.ToArray()) } }, onDone);
	}

	static string _Ids(List<Card> cards) {
		return string.Join(",", cards.ConvertAll(card => card == null ? "0" : card.cardId.ToString()).ToArray());
	}

	static IEnumerator _Call(string call, Dictionary<string, string> fields, Action<JsonData> onDone) {
		JsonData answer = null;
		ServerCom.Call(call, fields, json => answer = json, message => Toast.instance.ShowMessage(message));
		// The answer is handed on the next frame, as one from the network would be.
		yield return null;
		onDone(answer);
	}
}
