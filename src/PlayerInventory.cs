/// <summary>
/// How full the player's card box is.
/// </summary>
public static class PlayerInventory {
	public enum InventoryFullType {
		Normal,
		LocalFull,
		EnemyFull
	}

	/// <summary>
	/// The most cards a box can be extended to hold.
	/// </summary>
	public const int MAX_CAPACITY = 200;

	public static bool IsInventoryFull() {
		return ServerCom.user.inventory.cards.Count >= ServerCom.user.inventoryCapacity;
	}

	/// <summary>
	/// The box full of the player's own cards, or not full.
	/// </summary>
	public static InventoryFullType CheckInventoryFull() {
		return IsInventoryFull() ? InventoryFullType.LocalFull : InventoryFullType.Normal;
	}

	public static bool IsExtendable() {
		return ServerCom.user.inventoryCapacity < MAX_CAPACITY;
	}
}
