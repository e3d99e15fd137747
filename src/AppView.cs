/// <summary>
/// The app's screen-wide parts: the loading indicator.
/// </summary>
public class AppView
{
	public static readonly AppView instance = new AppView();

	public void startLoading()
	{
		LoadingIndicatorView.Show();
	}

	public void stopLoading()
	{
		LoadingIndicatorView.Hide();
	}
}
