/// <summary>
/// The board the pop-ups are shown on, at the top of the screens: while disabled, a loading
/// indicator covers it and takes the touches.
/// </summary>
public class PopUpBoard
{
	public enum ClickMode
	{
		Normal,
		Disable,
	}

	public ClickMode uiMode
	{
		set
		{
			if (value == ClickMode.Disable)
				LoadingIndicatorView.Show();
			else
				LoadingIndicatorView.Hide();
		}
	}
}
