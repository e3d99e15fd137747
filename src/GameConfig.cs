using System.Collections.Generic;

/// <summary>
/// Configuration entries by key.
/// </summary>
public static class GameConfig {
	static Dictionary<string, object> _entries = new Dictionary<string, object>();

	/// <summary>
	/// The entry stored under key, or null when there is none of that type.
	/// </summary>
	public static T Get<T>(string key) where T : class {
		object entry;
		if (_entries.TryGetValue(key, out entry))
			return entry as T;
		return null;
	}
}
