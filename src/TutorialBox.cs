/// <summary>
/// The box-full tips: whether each way of making room is open to the player.
/// </summary>
public static class TutorialBox {
	/// <summary>
	/// A card can be sold or fed (CardCond) when one is free (Inventory_Selection_View.FreeCards);
	/// the box holds no gems, souls or other items, so the other ways are closed.
	/// </summary>
	public static bool SetCond(TutorialBoxType type) {
		return type == TutorialBoxType.CardCond && Inventory_Selection_View.FreeCards().Count > 0;
	}
}
