using UnityEngine;

/// <summary>
/// The hack skill's effect settings; the one in the scene registers itself as instance.
/// </summary>
public class GBhackSkill : MonoBehaviour
{
	public static GBhackSkill instance;

	/// <summary>
	/// Lerp factor per frame with which the effect follows the touch.
	/// </summary>
	public float timeToShow;

	void Awake()
	{
		instance = this;
	}
}
