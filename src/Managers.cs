/// <summary>
/// The game's shared managers.
/// </summary>
public static class Managers {
	/// <summary>
	/// The lobby's card-picking state, set up by the view the player picks in.
	/// </summary>
	public static GameStateEx LobbyScene;
}
