/// <summary>
/// Where a card of the player's is: in a team (equipped) or only in the box.
/// </summary>
public enum BaseGroupType {
	Inventory,
	Equipped
}
