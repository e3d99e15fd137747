using UnityEngine;

/// <summary>
/// The background sprites of a UI element.
/// </summary>
public class SpriteCollection : MonoBehaviour {
	/// <summary>The element's collider, and the point of it (as a fraction of its size) the element is placed by.</summary>
	public BoxCollider box;
	public Vector3 colliderAnchorPoint;
}
