using UnityEngine;

/// <summary>
/// Loads the shared monster textures.
/// </summary>
public static class CommonTexture {
	/// <summary>
	/// Puts the monster's card texture, loaded from Resources, on the sprite's material. The
	/// avatar object is left as the caller set it.
	/// </summary>
	public static void LoadMonsterCardTexture(tk2dSprite sprite, GameObject avatar, string textureFileName) {
		if (sprite == null)
			return;

		Texture2D texture = Resources.Load<Texture2D>(textureFileName);
		Renderer spriteRenderer = sprite.GetComponent<Renderer>();
		if (texture != null && spriteRenderer != null)
			spriteRenderer.material.mainTexture = texture;
	}

	/// <summary>
	/// The id of the monster's icon in the icon collection of the filter mode. No icon
	/// collection is registered here, so no id is found (-1).
	/// </summary>
	public static int FindCardIconSpriteId(string fileName, TextureFilterMode filterMode) {
		return -1;
	}
}
