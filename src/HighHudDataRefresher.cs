/// Whether the top bar's data keeps refreshing.
public static class HighHudDataRefresher {
	public static bool active = true;

	public static void SetActive(bool value) {
		active = value;
	}
}
