using UnityEngine;

/// <summary>
/// The game's fonts.
/// </summary>
public class FontManager {
	public static FontManager instance = new FontManager();

	public Font _kalinga = Resources.Load<Font>("Fonts/kalinga");
}
