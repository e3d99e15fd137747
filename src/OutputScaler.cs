using UnityEngine;

/// Fits the output to the screen: the scale of the screen's width against the design width.
public class OutputScaler {
	public const float designWidth = 640f;

	private static OutputScaler _instance;
	public float scale = 1f;

	public static OutputScaler Instance {
		get {
			if (_instance == null)
				_instance = new OutputScaler();
			return _instance;
		}
	}

	public void Align() {
		scale = Screen.width / designWidth;
	}
}
