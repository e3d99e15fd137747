using System;
using System.IO;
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

	/// <summary>
	/// The format with {0}, {1} ... replaced by the arguments.
	/// </summary>
	public static string FormatWithList(this string format, params object[] args) {
		return string.Format(format, args);
	}

	public static Transform getChild(this Transform transform, int index) {
		return transform.GetChild(index);
	}

	/// <summary>
	/// The child of that name (a path), its object, its component T, and all the children in order.
	/// </summary>
	public static Transform getChild(this Component component, string name) {
		return component.transform.Find(name);
	}

	public static GameObject getChildGameObject(this Component component, string name) {
		Transform child = component.transform.Find(name);
		return child != null ? child.gameObject : null;
	}

	public static GameObject getChildGameObject(this GameObject gameObject, string name) {
		return gameObject.transform.getChildGameObject(name);
	}

	public static T getComponent<T>(this Component component) where T : Component {
		return component.GetComponent<T>();
	}

	public static Transform[] getChildArray(this Transform transform) {
		Transform[] children = new Transform[transform.childCount];
		for (int i = 0; i < children.Length; i++)
			children[i] = transform.GetChild(i);
		return children;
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

	/// <summary>
	/// The component T on the object, added first when it has none.
	/// </summary>
	public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component {
		T component = gameObject.GetComponent<T>();
		return component != null ? component : gameObject.AddComponent<T>();
	}

	/// <summary>
	/// The component T on the object at the path under the object.
	/// </summary>
	public static T GetComponentInChildrenByName<T>(this GameObject gameObject, string path) where T : Component {
		return gameObject.transform.Find(path).GetComponent<T>();
	}

	public static void SetLocalPosition(this Transform transform, Vector3 localPosition) {
		transform.localPosition = localPosition;
	}

	/// <summary>
	/// Back to the parent's origin: local position 0, no rotation, scale 1.
	/// </summary>
	public static void Reset(this Transform transform) {
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Stops the iTweens running on the object.
	/// </summary>
	public static void iTweenStop(this GameObject gameObject) {
		iTween.Stop(gameObject);
	}

	/// <summary>
	/// Calls action after delay seconds, on this behaviour.
	/// </summary>
	public static void RunDelayed(this MonoBehaviour behaviour, Action action, float delay) {
		behaviour.StartCoroutine(Util.CallWithDelay(action, delay));
	}

	/// <summary>
	/// Sets the alpha of every sprite and text mesh on the object and its children.
	/// </summary>
	public static void SetAlpha(this GameObject gameObject, float alpha) {
		foreach (tk2dSprite sprite in gameObject.GetComponentsInChildren<tk2dSprite>(true))
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha);
		foreach (tk2dSlicedSprite sprite in gameObject.GetComponentsInChildren<tk2dSlicedSprite>(true))
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha);
		foreach (TextMesh textMesh in gameObject.GetComponentsInChildren<TextMesh>(true))
			textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, alpha);
	}

	/// <summary>
	/// Destroys the component's object.
	/// </summary>
	public static void CustomDestroy(this Component component) {
		UnityEngine.Object.Destroy(component.gameObject);
	}

	/// <summary>
	/// Destroys the object.
	/// </summary>
	public static void CustomDestroy(this GameObject gameObject) {
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// Where a download from the url is kept on the device: its file name in the data folder, or
	/// with its whole path when keepFolders.
	/// </summary>
	public static string GetPath(this string url, bool keepFolders) {
		Uri uri = new Uri(url);
		string name = keepFolders ? uri.Host + uri.AbsolutePath : Path.GetFileName(uri.AbsolutePath);
		return Path.Combine(Application.persistentDataPath, name);
	}

	/// <summary>
	/// Starts the routine when the behaviour's object is active (a coroutine can't run on an inactive one).
	/// </summary>
	public static Coroutine StartCoroutineWithCheck(this MonoBehaviour behaviour, System.Collections.IEnumerator routine) {
		return behaviour.gameObject.activeInHierarchy ? behaviour.StartCoroutine(routine) : null;
	}
}
