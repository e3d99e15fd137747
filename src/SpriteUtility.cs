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

	/// <summary>
	/// The monster icon collections, 150 icons each: collection n holds the icons of ids n * 150
	/// to n * 150 + 149, up to id 1499.
	/// </summary>
	public static readonly tk2dSpriteCollectionData[] tk2dMonsterCollectionData = System.Linq.Enumerable.ToArray(
		System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 10), n => Resources.Load<tk2dSpriteCollectionData>("MonsterIcons_" + n)));

	/// <summary>
	/// Shows the sprite of the id in the collection.
	/// </summary>
	public static void SetTk2dSprite(int spriteId, tk2dSprite sprite, tk2dSpriteCollectionData collectionData) {
		sprite.collectionData = collectionData;
		sprite.SetSprite(spriteId);
	}
}
