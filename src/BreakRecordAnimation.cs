/*
 * Plays a popup that scales in, fades in its title, dialog and top glow while two flares flash,
 * and after a tap squashes away and destroys itself. PlayStep1 starts all its tweens at once,
 * staggered only by delays; the tap is hooked up when the flares end, and PlayStep2 and PlayStep4
 * follow one another through tween completions.
 */
using UnityEngine;

public class BreakRecordAnimation : iMonoBehaviour
{
	private System.Action onComplete;

	public GameObject background_GO;
	public GameObject lightOverlay_GO;

	public tk2dSprite top_Sprite;
	public tk2dSprite[] middle_Sprites;
	public tk2dSprite flare01_Sprite;

	public tk2dSprite flare02_Sprite;
	public tk2dSprite title_Sprite;

	public Button tapDetection_Btn;

	public tk2dSlicedSprite dialogSprite;
	public TextContent dialogMessage;

	public GameObject container;

	/// <summary>
	/// onComplete is kept for the end of the close.
	/// </summary>
	public void PlayStep1(System.Action onComplete)
	{
		this.onComplete = onComplete;
		LeanTween
			.scale(gameObject, new Vector3(1f, 1f, 1f), 0.3f)
			.setDelay(0.5f);

		LeanTween
			.value(gameObject, 0f, 1f, 0.3f)
			.setDelay(0.65f)
			.setOnUpdate(_OnFadeInUpdate);

		// Starts with no delay: the light overlay fades from 0.5 to 0 over the first second.
		LeanTween
			.value(gameObject, 0.5f, 0f, 1f)
			.setOnUpdate(_OnLightOverlayUpdate);

		// The flares run from 0.65 to 0.95 s; their end hides them, and only then does a tap close
		// the popup.
		LeanTween
			.value(gameObject, 0f, 1f, 0.3f)
			.setDelay(0.65f)
			.setOnUpdate(_OnFlareUpdate)
			.setOnComplete(_OnFlareComplete);
		LeanTween
			.value(gameObject, 0.3f, 1f, 0.5f)
			.setDelay(1.3f)
			.setOnUpdate(_OnGlowUpdate);
	}

	public void PlayStep2()
	{
		// Flattens to zero height over 0.35 s, then moves on to the close.
		LeanTween
			.scale(gameObject, new Vector3(1.2f, 0f, 1f), 0.35f)
			.setOnComplete(_OnScaleOutComplete);
	}
	
	public void PlayStep4()
	{
		LeanTween
			.scale(gameObject, new Vector3(2.5f, 0.1f, 1f), 0.35f);
		// The destroy hangs on this 0.1 s call, not on the 0.35 s stretch above.
		LeanTween
			.delayedCall(gameObject, .1f, _OnCloseDelay)
			.setOnComplete(_OnCloseComplete);
	}

	private void _OnFadeInUpdate(float newVal)
	{
		title_Sprite.gameObject.SetAlpha(newVal);
		dialogSprite.gameObject.SetAlpha(newVal);
		dialogMessage.gameObject.SetAlpha(newVal);
	}

	private void _OnLightOverlayUpdate(float newVal)
	{
		lightOverlay_GO.SetAlpha(newVal);
	}

	private void _OnFlareUpdate(float newVal)
	{
		flare01_Sprite.gameObject.SetAlpha(newVal);
		flare02_Sprite.gameObject.SetAlpha(newVal);
	}

	private void _OnFlareComplete(object newVal)
	{
		flare01_Sprite.gameObject.SetActive(false);
		flare02_Sprite.gameObject.SetActive(false);
		tapDetection_Btn.AddCallback(PlayStep2);
	}

	private void _OnGlowUpdate(float newVal)
	{
		top_Sprite.gameObject.SetAlpha(newVal);
	}

	private void _OnScaleOutComplete(object newVal)
	{
		PlayStep4();
	}

	private void _OnCloseDelay(object newVal)
	{
	}

	private void _OnCloseComplete(object newVal)
	{
		// Unity defers Destroy to the end of the frame, so the callback below still runs.
		Destroy(gameObject);
		if (onComplete != null)
			onComplete();
	}
}
