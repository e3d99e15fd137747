/// <summary>
/// The game's state on screen.
/// </summary>
public static class GameState {
	/// <summary>
	/// The view on screen.
	/// </summary>
	public static View getCurrentView() {
		return ViewController.currentView;
	}

	/// <summary>
	/// The lobby's card-picking state.
	/// </summary>
	public static GameStateEx current {
		get { return Managers.LobbyScene; }
	}
}
