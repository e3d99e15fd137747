/// <summary>
/// The cards' master data.
/// </summary>
public static class CardMaster
{
	/// <summary>
	/// The gallery's card of the master data: the monster at its first level.
	/// </summary>
	public static Card FromData(CardData data)
	{
		Card card = new Card(data.cardMstID, true);
		card.level = 1;
		return card;
	}

	/// <summary>
	/// The master data of the card's monster: its id and race.
	/// </summary>
	public static CardData GetStructure(Card card)
	{
		return card.cardData;
	}
}
