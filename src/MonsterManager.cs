using System.Collections.Generic;

/// <summary>
/// The monsters the game knows, by monster id.
/// </summary>
public static class MonsterManager {
	/// <summary>
	/// Null until SPConfigManager.LoadConfig has loaded it.
	/// </summary>
	public static Dictionary<int, Monster> Set;
}
