/// <summary>
/// Configuration entries by key.
/// </summary>
public static class GameConfig {
	/// <summary>
	/// The entry stored under key: none is stored here, so each reads as its type's default.
	/// </summary>
	public static T Get<T>(string key) {
		return default(T);
	}
}
