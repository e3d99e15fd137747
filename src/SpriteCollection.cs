using UnityEngine;

/// <summary>
/// The background sprites of a UI element.
/// </summary>
public class SpriteCollection : MonoBehaviour {
	/// <summary>The element's collider, and the point of it (as a fraction of its size) the element is placed by.</summary>
	public BoxCollider box;
	public Vector3 colliderAnchorPoint;

	/// <summary>
	/// Switches the element's sprite to the named one of the collection.
	/// </summary>
	public void Prepare(string collectionName, string spriteName) {
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		sprite.Collection = Resources.Load<tk2dSpriteCollectionData>(collectionName);
		sprite.SetSprite(spriteName);
	}
}
