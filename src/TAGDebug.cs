/*
 * Writes messages to the Unity console: those tagged TAG_ERROR as errors, the rest as plain log
 * lines.
 */
using UnityEngine;

/// <summary>
/// Tagged debug logging.
/// </summary>
public static class TAGDebug {
	public enum Mode {
		TAG_ERROR
	}

	public static void PrintString(string message) {
		Debug.Log(message);
	}

	public static void PrintString(string message, Mode mode) {
		if (mode == Mode.TAG_ERROR)
			Debug.LogError(message);
		else
			Debug.Log(message);
	}
}
