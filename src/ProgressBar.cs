using UnityEngine;

/// <summary>
/// A bar that shows how far something has come.
/// </summary>
public class ProgressBar : MonoBehaviour {
}
