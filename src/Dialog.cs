/// The platform's waiting dialog shown while the sign-in runs.
public static class Dialog
{
	/// Hides the waiting dialog; this build shows none, so there is nothing to hide.
	public static void Hide()
	{
	}
}
