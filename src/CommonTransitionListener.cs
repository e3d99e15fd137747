using UnityEngine;

/// <summary>
/// Put on a screen's parent to have the screen's assets loaded before it fades in.
/// </summary>
public class CommonTransitionListener : MonoBehaviour
{
	public void LoadAssetsThenFadeIn(System.Action onLoaded)
	{
		onLoaded();
	}
}
