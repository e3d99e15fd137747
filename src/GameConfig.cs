using System.Collections.Generic;

/// <summary>
/// Configuration entries by key.
/// </summary>
public static class GameConfig {
	static Dictionary<string, object> _entries = new Dictionary<string, object>();

	/// <summary>
	/// The entry stored under key, or the type's default when there is none of that type.
	/// </summary>
	public static T Get<T>(string key) {
		object entry;
		if (_entries.TryGetValue(key, out entry) && entry is T)
			return (T)entry;
		return default(T);
	}
}
