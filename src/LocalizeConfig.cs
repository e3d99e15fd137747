/// <summary>
/// Localization settings and hot-key names.
/// </summary>
public static class LocalizeConfig {
	public const string B_KEY = "B";
	public const string LOW_CONFIG_BACK_KEY = "BACK";

	/// <summary>
	/// The hot key as written in the game font. The font has no hot-key glyphs here, so the
	/// name is returned as it is.
	/// </summary>
	public static string ConvertHotKeyToGameFont(string hotKey) {
		return hotKey;
	}
}
