/// <summary>
/// What the evolve view is opened with: the card to evolve, or the pick of one first.
/// </summary>
public class Inventory_Evolve_ViewData : View.ViewData {
	public Card card;
	public bool isSelectBaseMonster;
}
