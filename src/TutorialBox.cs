/// <summary>
/// The box-full tips: whether each way of making room is open to the player.
/// </summary>
public static class TutorialBox {
	/// <summary>
	/// A card can be sold or fed (CardCond) when one is in no team and is not the helper; the
	/// box holds no gems, souls or other items, so the other ways are closed.
	/// </summary>
	public static bool SetCond(TutorialBoxType type) {
		if (type != TutorialBoxType.CardCond)
			return false;
		User user = ServerCom.user;
		foreach (Card card in user.inventory.cards.Values)
			if (card.baseGroupType == BaseGroupType.Inventory && card.cardId != user.helperCardId)
				return true;
		return false;
	}
}
