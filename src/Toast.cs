using UnityEngine;

/// <summary>
/// A short message over the screen that goes by itself after a while.
/// </summary>
public class Toast : MonoBehaviour {
	const float SHOW_SECONDS = 2f;

	static Toast _instance;

	public TextContent message_TC;

	public static Toast instance {
		get {
			if (_instance == null) {
				_instance = ((GameObject)Instantiate(Resources.Load("General/Toast"))).GetComponent<Toast>();
				_instance.name = "Toast";
			}
			return _instance;
		}
	}

	public void ShowMessage(string message) {
		message_TC.text = message;
		gameObject.SetActive(true);
		CancelInvoke();
		Invoke("_Hide", SHOW_SECONDS);
	}

	void _Hide() {
		gameObject.SetActive(false);
	}
}
