/// <summary>
/// The happy hour, a time of the game's bonuses.
/// </summary>
public static class HappyHourManager {
	/// <summary>
	/// Whether a happy hour is running; none is unless one is started.
	/// </summary>
	public static bool IsHappyHourTime;
}
