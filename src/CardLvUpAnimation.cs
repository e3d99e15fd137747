/*
 * Plays a popup for a card: it scales in, fades in skillLvUp_Sprite and the shield while two
 * flares flash and the shield overlay brightens, shows the card's icon, and after a tap squashes,
 * stretches and destroys itself. PlayStep1 starts every tween at once, staggered by delays, and
 * builds the icon; PlayStep2 and then PlayStep4 follow through tween completions, and the
 * onComplete field carries the caller's callback on to the destroy.
 */
using UnityEngine;

public class CardLvUpAnimation : iMonoBehaviour
{
	private System.Action onComplete;

	public GameObject background_GO;
	public GameObject lightOverlay_GO;

	public tk2dSprite shield_Sprite;
	public tk2dSprite shieldOverlay_Sprite;

	public tk2dSprite flare01_Sprite;
	public tk2dSprite flare02_Sprite;
	public tk2dSprite	skillLvUp_Sprite;

	public Transform cardContainer;
	public Button tapDetection_Btn;

	public void PlayStep1(System.Action onComplete, Card card)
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

		CardIcon cardIcon = CommonCardIconInstance.Instantiate<CardIcon>(
			CommonCardIconPrefabPath.card_create02_animation_CardIcon, cardContainer);
		// The icon shows the card at medium size; the empty touch delegate and BlockTouch(true)
		// keep taps from acting on it.
		cardIcon.Setup(null);
		cardIcon.SetupData(new CardIcon.CardIconOption
		                   {
			card = card,
			cardIconOnTouchUpDelegate = (iCardIcon) => {},
			cardIconSize = CardIcon.CardIconOption.CardIconSize.Medium,
			displayOption = CardIcon.CardIconOption.CardDisplayOption.Default,
		});
		cardIcon.BlockTouch(true);
	}

	public void PlayStep2()
	{
		LeanTween
			.scale(gameObject, new Vector3(1.2f, 0f, 1f), 0.35f)
			.setOnComplete(_OnScaleOutComplete);
	}
	
	/// <summary>
	/// The stretch and the 0.1 s delayed call start together; the destroy follows the delayed call.
	/// </summary>
	public void PlayStep4()
	{
		LeanTween
			.scale(gameObject, new Vector3(2.5f, 0.1f, 1f), 0.35f);
		LeanTween
			.delayedCall(gameObject, .1f, _OnCloseDelay)
			.setOnComplete(_OnCloseComplete);
	}

	/// <summary>
	/// The callback comes through the lambda as an object and is cast back; from here on a tap
	/// closes the popup.
	/// </summary>
	private void _OnScaleInComplete(object completeAction)
	{
		onComplete = (System.Action)completeAction;
		tapDetection_Btn.AddCallback(PlayStep2);
	}

	private void _OnFadeInUpdate(float newVal)
	{
		skillLvUp_Sprite.gameObject.SetAlpha(newVal);
		shield_Sprite.gameObject.SetAlpha(newVal);
	}

	/// <summary>
	/// Sets full alpha again, so the sprites end opaque whatever value the last update gave.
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

	private void _OnScaleOutComplete()
	{
		PlayStep4();
	}

	private void _OnCloseDelay(object newVal)
	{
	}

	private void _OnCloseComplete(object newVal)
	{
		Destroy(gameObject);
		if (onComplete != null)
			onComplete();
	}
}
