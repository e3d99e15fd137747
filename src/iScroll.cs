using UnityEngine;

/// <summary>
/// Scrolls its content by finger drags.
/// </summary>
public class iScroll : MonoBehaviour {
}
