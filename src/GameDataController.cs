using System;

/// <summary>
/// The player's decks (the teams) and the one chosen.
/// </summary>
public static class GameDataController
{
	public static int selectedDeckIndex;

	/// <summary>
	/// The cell a card is shown in, the player's or a helper's.
	/// </summary>
	public static GridViewDataCardIcon cardItemPrefab
	{
		get { return Core.instance.importGlobalPrefab.GridViewDataCardIcon.GetComponent<GridViewDataCardIcon>(); }
	}

	public static GridViewDataCardIcon helperCardItemPrefab
	{
		get { return cardItemPrefab; }
	}

	public static Deck[] decks
	{
		get { return Array.ConvertAll(ServerCom.user.teams, team => new Deck(team)); }
	}

	public static Deck currentDeck
	{
		get { return decks[selectedDeckIndex]; }
	}
}
