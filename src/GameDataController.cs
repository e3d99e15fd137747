using System;

/// <summary>
/// The player's decks (the teams) and the one chosen.
/// </summary>
public static class GameDataController
{
	public static int selectedDeckIndex;

	public static Deck[] decks
	{
		get { return Array.ConvertAll(ServerCom.user.teams, team => new Deck(team)); }
	}

	public static Deck currentDeck
	{
		get { return decks[selectedDeckIndex]; }
	}
}
