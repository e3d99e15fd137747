/// <summary>
/// The game's shared managers.
/// </summary>
public static class Managers {
	/// <summary>
	/// The lobby's card-picking state, set up by the view the player picks in.
	/// </summary>
	public static GameStateEx LobbyScene;

	/// <summary>
	/// The player's figures for card picking.
	/// </summary>
	public static class PlayerDataManager {
		/// <summary>
		/// The most material cards that go into one card.
		/// </summary>
		public static int GetComposeAssistMaxCount() {
			return 5;
		}
	}
}
