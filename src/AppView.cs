/// <summary>
/// The app's screen-wide parts: the loading indicator, the dungeon's menu bar.
/// </summary>
public class AppView
{
	public static readonly AppView instance = new AppView();

	/// <summary>
	/// The dungeon's menu bar, while a dungeon is played.
	/// </summary>
	public DiamondMenu_View diamondMenu_Instance;

	public void startLoading()
	{
		LoadingIndicatorView.Show();
	}

	public void stopLoading()
	{
		LoadingIndicatorView.Hide();
	}
}
