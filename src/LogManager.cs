using UnityEngine;

/// <summary>
/// The game's log.
/// </summary>
public static class LogManager {
	public static void Log(string message) {
		Debug.Log(message);
	}
}
