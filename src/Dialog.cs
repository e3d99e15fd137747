/// The platform's waiting dialog shown while the sign-in runs.
public static class Dialog
{
	public static bool shown;

	public static void Hide()
	{
		shown = false;
	}
}
