using UnityEngine;

/// <summary>
/// A text label; the text goes to the tk2dTextMesh on the same object, the engine's TextMesh beside
/// it keeps the label's colour and font.
/// </summary>
[RequireComponent(typeof(tk2dTextMesh), typeof(TextMesh))]
public class TextContent : MonoBehaviour {
	string _text = "";

	public string text {
		get { return _text; }
		set {
			_text = value;
			tk2dTextMesh textMesh = GetComponent<tk2dTextMesh>();
			if (textMesh != null)
				textMesh.text = value;
		}
	}

	/// <summary>Whether the text is part of the fixed UI layer.</summary>
	public bool isUI;

	public string Text {
		get { return text; }
		set { text = value; }
	}

	/// <summary>
	/// The text mesh that draws the label.
	/// </summary>
	public tk2dTextMesh TextField {
		get { return GetComponent<tk2dTextMesh>(); }
	}

	public void SetText(string str) {
		text = str;
	}

	/// <summary>
	/// Shows str in place of the text shown now.
	/// </summary>
	public void Refresh(string str) {
		text = str;
	}

	public void Show() {
		gameObject.SetActive(true);
	}

	public void Hide() {
		gameObject.SetActive(false);
	}
}
