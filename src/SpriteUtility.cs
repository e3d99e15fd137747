using UnityEngine;

/// <summary>
/// Puts downloaded textures on tk2d sprites.
/// </summary>
public static class SpriteUtility {
	/// <summary>
	/// Shows the texture on the sprite, stretched to it when stretch, else keeping its ratio.
	/// </summary>
	public static void SetTk2dSprite(Texture2D texture, tk2dSprite sprite, bool stretch) {
		sprite.SetOverlayTexture(texture, !stretch);
	}

	/// <summary>
	/// Shows the texture on the sprite keeping its width to height ratio.
	/// </summary>
	public static void SetTk2dSpriteKeepRatio(Texture2D texture, tk2dSprite sprite) {
		SetTk2dSprite(texture, sprite, false);
	}
}
