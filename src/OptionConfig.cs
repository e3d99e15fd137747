/// <summary>
/// Game options.
/// </summary>
public static class OptionConfig {
	/// <summary>
	/// When true, the back button asks the current stack entry whether it is blocked.
	/// </summary>
	public static bool checkBlockBackButton;
}
