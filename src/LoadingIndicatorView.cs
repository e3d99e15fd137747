using UnityEngine;

/// <summary>
/// The indicator shown while something loads: one at a time.
/// </summary>
public class LoadingIndicatorView : View {
	static GameObject _shown;

	public static void Show() {
		if (_shown == null)
			_shown = (GameObject)Object.Instantiate(Resources.Load("General/LoadingIndicatorView"));
	}

	public static void Hide() {
		if (_shown != null)
			Object.Destroy(_shown);
		_shown = null;
	}
}
