/// <summary>
/// The game's state: the view on screen.
/// </summary>
public static class GameState
{
	public static View getCurrentView()
	{
		return ViewController.currentView;
	}
}
