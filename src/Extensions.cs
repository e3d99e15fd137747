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
	/// Calls the listeners now; no listener does nothing.
	/// </summary>
	public static void fire<T1, T2>(this Action<T1, T2> action, T1 arg1, T2 arg2) {
		if (action != null)
			action(arg1, arg2);
	}

	public static void fireInMainThread<T>(this Action<T> action, T arg) {
		if (action != null)
			Loom.DispatchToMainThread(() => action(arg));
	}

	public static void fireInMainThread<T1, T2>(this Action<T1, T2> action, T1 arg1, T2 arg2) {
		if (action != null)
			Loom.DispatchToMainThread(() => action(arg1, arg2));
	}

	public static void fireInMainThread<T1, T2, T3>(this Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3) {
		if (action != null)
			Loom.DispatchToMainThread(() => action(arg1, arg2, arg3));
	}
}
