using UnityEngine;

/// <summary>
/// A sprite drawn straight from its texture, placed by its anchor.
/// </summary>
public class DynamicDirectSprite : MonoBehaviour
{
	public enum PlacementAnchor
	{
		Center,
	}

	public PlacementAnchor placementAnchor;
}
