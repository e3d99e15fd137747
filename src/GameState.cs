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
}
