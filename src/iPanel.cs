using UnityEngine;

/// <summary>
/// A panel of a row, on which the row's icons are shown.
/// </summary>
public class iPanel : MonoBehaviour
{
	/// <summary>
	/// What the panel is on.
	/// </summary>
	public Transform parent
	{
		get { return transform.parent; }
	}
}
