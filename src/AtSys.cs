/// <summary>
/// The decks kept and their pictures: a deck by its key, the card whose picture a key shows.
/// </summary>
public static class AtSys
{
	public static Deck[] bakDecks()
	{
		return GameDataController.decks;
	}

	/// <summary>
	/// The deck of the key; with withLeader, only when it has a leader.
	/// </summary>
	public static Deck findDeck(int key, bool withLeader)
	{
		foreach (Deck deck in bakDecks())
		{
			if (deck.key == key && (!withLeader || deck.leader != null))
				return deck;
		}
		return null;
	}

	/// <summary>
	/// The card of the picture the chosen deck keeps under the key; null when it keeps none.
	/// </summary>
	public static Card findPhotoCard(int key)
	{
		foreach (UserCardPhoto photo in GameDataController.currentDeck.userCardsPhotos)
		{
			if (photo.key == key)
				return photo.card;
		}
		return null;
	}
}
