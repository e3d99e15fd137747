using UnityEngine;

/// <summary>
/// The background sprites of a UI element.
/// </summary>
public class SpriteCollection : MonoBehaviour {
}
