/// <summary>
/// Tracks what the player has on screen.
/// </summary>
public static class CPlayerBehavior {
	static e_PlayerBehavior _onScreen;

	public static e_PlayerBehavior onScreen() {
		return _onScreen;
	}
}
