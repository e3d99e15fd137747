using UnityEngine;

/// <summary>
/// A tick box.
/// </summary>
public class Checkbox : MonoBehaviour {
}
