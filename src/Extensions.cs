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

	/// <summary>
	/// Runs the action after delay seconds.
	/// </summary>
	public static void RunDelayed(this MonoBehaviour mb, Action action, float delay) {
		mb.StartCoroutine(_RunDelayed(action, delay));
	}

	static System.Collections.IEnumerator _RunDelayed(Action action, float delay) {
		yield return new WaitForSeconds(delay);
		action();
	}
}
