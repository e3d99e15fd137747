/*
 * Plays a level up popup: it scales in, fades in its sprite, dialog and two texts while two flares
 * flash and the shield overlay brightens, then waits for a tap. The tap runs PlayStep2, PlayStep3
 * and PlayStep4 in turn through tween completions; the last of these destroys the popup and calls
 * the onComplete that _OnScaleInComplete kept.
 */
using UnityEngine;

public class LevelupAnimation : MonoBehaviour
{
	private System.Action onComplete;

	public GameObject background_GO;
	public GameObject lightOverlay_GO;

	public tk2dSprite shieldOverlay;
	public tk2dSprite shieldOverlay_Sprite;
	public tk2dSlicedSprite littleDialog_9Sprite;
	public tk2dSprite flare01_Sprite;
	public tk2dSprite flare02_Sprite;
	public tk2dSprite	levelUp_Sprite;

	public TextMesh title_TM;
	public TextMesh message_TM;
	public Button tapDetection_Btn;

	public void PlayStep1(System.Action onComplete, string title, string message)
	{
		// onComplete is kept when the scale in ends (0.8 s after the call); a tap then closes the
		// popup, and onComplete is called when the close ends.
		LeanTween
			.scale(gameObject, new Vector3(1f, 1f, 1f), 0.3f)
			.setDelay(0.5f)
			.setOnComplete(() => _OnScaleInComplete(onComplete));

		LeanTween
			.value(gameObject, 0f, 1f, 0.3f)
			.setDelay(0.65f)
			.setOnUpdate(_OnFadeInUpdate)
			.setOnComplete(_OnFadeInComplete);

		// No delay here: the light overlay dims from 1 to 0.4 over the first second.
		LeanTween
			.value(gameObject, 1f, 0.4f, 1f)
			.setOnUpdate(_OnLightOverlayUpdate);

		LeanTween
			.value(gameObject, 0f, 1f, 0.3f)
			.setDelay(0.65f)
			.setOnUpdate(_OnFlareUpdate)
			.setOnComplete(_OnFlareComplete);
		LeanTween
			.value(gameObject, 0.3f, 1f, 0.5f)
			.setDelay(1.3f)
			.setOnUpdate(_OnGlowUpdate);

		// The texts are set at once; their alpha comes from the fade-in that starts 0.65 s in.
		title_TM.text = title;
		message_TM.text = message;
	}

	private void PlayStep2()
	{
		LeanTween
			.scale(gameObject, new Vector3(1.2f, 0f, 1f), 0.35f)
			.setOnComplete(_OnScaleOutComplete);
	}

	private void PlayStep3()
	{
		LeanTween
			.scale(gameObject, new Vector3(2.5f, 0.1f, 1f), 0.35f);
		// PlayStep4 starts 0.3 s into the 0.35 s stretch, so the callback comes about 0.35 + 0.3 +
		// 0.35 = 1.0 s after the tap.
		LeanTween
			.delayedCall(gameObject, .3f, _OnCloseDelay)
			.setOnComplete(PlayStep4);

		// The shield overlay and dialog fade from 0.5 to 0 between 0.15 and 0.6 s; the texts are
		// not faded here.
		LeanTween
			.value(gameObject, 0.5f, 0, .45f)
			.setDelay(0.15f)
			.setOnUpdate(_OnFadeOutUpdate);
 		
		LeanTween
			.value(gameObject, 0.3f, 0, .7f)
			.setOnUpdate(_OnLightFadeOutUpdate);
	}
	
	public void PlayStep4()
	{
		LeanTween
			.scale(gameObject, new Vector3(2.5f, 0f, 1f), 0.35f)
				.setOnComplete(_OnCloseComplete);
	}

	/// <summary>
	/// The callback arrives as an object and is cast back; only from here on does a tap start the
	/// close.
	/// </summary>
	private void _OnScaleInComplete(object completeAction)
	{
		onComplete = (System.Action)completeAction;
		tapDetection_Btn.AddCallback(PlayStep2);
	}

	private void _OnFadeInUpdate(float newVal)
	{
		levelUp_Sprite.gameObject.SetAlpha(newVal);
		littleDialog_9Sprite.gameObject.SetAlpha(newVal);
		title_TM.gameObject.SetAlpha(newVal);
		message_TM.gameObject.SetAlpha(newVal);
	}

	/// <summary>
	/// Sets full alpha again, so the fade-in ends opaque whatever value the last update gave.
	/// </summary>
	private void _OnFadeInComplete(object newVal)
	{
		_OnFadeInUpdate(1f);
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
	}

	private void _OnGlowUpdate(float newVal)
	{
		shieldOverlay_Sprite.gameObject.SetAlpha(newVal);
	}

	private void _OnScaleOutComplete(object newVal)
	{
		PlayStep3();
	}

	private void _OnCloseDelay(object newVal)
	{
	}

	private void _OnFadeOutUpdate(float newVal)
	{
		shieldOverlay_Sprite.gameObject.SetAlpha(newVal);
		littleDialog_9Sprite.gameObject.SetAlpha(newVal);
	}

	private void _OnLightFadeOutUpdate(float newVal)
	{
		lightOverlay_GO.SetAlpha(newVal);
	}

	/// <summary>
	/// Unity defers Destroy to the end of the frame, so onComplete still runs after it.
	/// </summary>
	private void _OnCloseComplete()
	{
		Destroy(gameObject);
		if (onComplete != null)
			onComplete();
	}
}
