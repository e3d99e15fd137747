/// <summary>
/// The cards' master data.
/// </summary>
public static class CardMaster
{
	/// <summary>
	/// The gallery's card of the master data: the player's card, as the card box has it.
	/// </summary>
	public static Card FromData(CardData data)
	{
		return ServerCom.user.inventory.cards[data.cardId];
	}

	/// <summary>
	/// The master data of the card's monster: its id and race.
	/// </summary>
	public static CardData GetStructure(Card card)
	{
		return card.cardData;
	}
}
