using UnityEngine;

/// <summary>
/// Puts text on text meshes.
/// </summary>
public static class CommonTextUtil {
	public enum TextType {
		Title
	}

	/// <summary>
	/// Sets the text broken into lines no wider than lineLength (MiscCalculation.GetJaggedLength),
	/// at word boundaries; a word wider than a line stays whole on its own line.
	/// </summary>
	public static void SetText_Multiline(TextMesh textMesh, string text, TextType type, Vector3 position, float lineLength) {
		string result = "";
		string line = "";
		foreach (string word in text.Split(' ')) {
			string candidate = line.Length == 0 ? word : line + " " + word;
			if (line.Length > 0 && MiscCalculation.GetJaggedLength(candidate) > lineLength) {
				result += line + "\n";
				line = word;
			}
			else line = candidate;
		}
		textMesh.text = result + line;
	}
}
