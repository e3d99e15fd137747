using System;
using UnityEngine;

/// <summary>
/// Extension methods on engine and framework types.
/// </summary>
public static class Extensions {
	/// <summary>
	/// Runs the action on the main thread; a null action does nothing.
	/// </summary>
	public static void fireInMainThread(this Action action) {
		if (action != null)
			Loom.DispatchToMainThread(action);
	}

	public static Transform getChild(this Transform transform, int index) {
		return transform.GetChild(index);
	}

	/// <summary>
	/// The value, or fallback when it is not set.
	/// </summary>
	public static T Default<T>(this T? value, T fallback) where T : struct {
		return value.HasValue ? value.Value : fallback;
	}
}
