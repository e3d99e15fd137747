/// <summary>
/// What the player has on screen.
/// </summary>
public enum e_PlayerBehavior {
	HOME,
	TEAM,
	CARD,
	TOWN_BLOCK_0,
	LOTTERY
}
