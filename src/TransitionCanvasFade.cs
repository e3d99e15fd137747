using UnityEngine;

/// <summary>
/// The canvas a screen is drawn on, faded between screens.
/// </summary>
public class TransitionCanvasFade : MonoBehaviour
{
	/// <summary>
	/// The height the screens are drawn for.
	/// </summary>
	public const float designHeight = 960f;

	/// <summary>
	/// Scales the canvas so its height fits the screen's, keeping its aspect.
	/// </summary>
	public void SetAspectFit_Height()
	{
		float scale = Screen.height / designHeight;
		transform.localScale = new Vector3(scale, scale, 1f);
	}

	/// <summary>
	/// Leaves the screen for the screen T is shown on, handing it the data.
	/// </summary>
	public static void FadeOutLoad<T>(ViewIndex screen, View.ViewData data, float fadeTime, bool additive) where T : View
	{
		ViewController.SwitchView(screen, data);
	}
}
