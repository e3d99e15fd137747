using UnityEngine;

/// <summary>
/// A text label; the text goes to the tk2dTextMesh on the same object.
/// </summary>
[RequireComponent(typeof(tk2dTextMesh))]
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

	/// <summary>Shows text in place of the current one.</summary>
	public void Refresh(string text) {
		this.text = text;
	}

	public string Text {
		get { return text; }
		set { text = value; }
	}
}
