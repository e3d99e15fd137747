using System.Collections.Generic;

/// <summary>
/// Updates that were fetched but are not yet applied, by bundle name (their hash). A bundle the
/// patch list no longer names is kept while it has one here.
/// </summary>
public class PendingUpdateCache {
	public static readonly PendingUpdateCache Instance = new PendingUpdateCache();

	readonly Dictionary<string, string> _pending = new Dictionary<string, string>();

	public string Get(string name) {
		lock (_pending) {
			string hash;
			return _pending.TryGetValue(name, out hash) ? hash : null;
		}
	}
}
