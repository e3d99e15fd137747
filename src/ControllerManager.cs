/// <summary>
/// Keeps the pop-up board at the top of the screens, and the screen stored to come back to.
/// </summary>
public class ControllerManager
{
	public static readonly ControllerManager Instance = new ControllerManager();

	readonly PopUpBoard _topController = new PopUpBoard();
	ViewIndex _storedTopScreen = ViewIndex.None;

	public PopUpBoard getTopController()
	{
		return _topController;
	}

	/// <summary>
	/// Stores the screen on top now; with load, goes back to the stored one.
	/// </summary>
	public void loadStoreTopScreen(bool load)
	{
		if (load)
			ViewController.SwitchView(_storedTopScreen);
		else if (ViewController.currentView != null)
			_storedTopScreen = ViewController.currentView.viewIdentifier;
	}
}
