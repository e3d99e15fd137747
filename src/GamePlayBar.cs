/*
 * Drives an hp bar made of sliced sprites. Setup must run first: it stores a rect whose width is
 * the bar's full value and whose x bounds decide visibility. ChangeTo clamps a target to that
 * width. Through Update, each frame then either grows a span sprite toward the target or shrinks
 * the hp sprite toward it, speeding up as timePassed grows. FadeOut makes Update slide the bar
 * right while lowering its alpha.
 */
using System;
using UnityEngine;

// 此類別主要是負責HP條 and 敵方Boss HP條與Bar的調整
public class GamePlayBar : MonoBehaviour
{
	public Transform myT;

	public Transform heartIconT;

	public GameObject myGO;

	public tk2dSprite decor_Sprite;

	public tk2dSlicedSprite border_9Sprite, hp_9Sprtie, hpSpan_9Sprtie, loss_9Sprite;

	public Renderer border_9SpriteR, hp_9SprtieR, loss_9SpriteR;

	public GameObject hpSpan_9SprtieGO;

	Transform hpWhiteCoverT;

	Rect _progressRect;

	public float _finalValue;

	float timePassed;

	float alphaVelocity;

	float currentAlpha;

	bool isFading, isAddingHP, isMinusingHP;

	public float animatingValue;
	public bool isHPSpan = false;

	/// <summary>
	/// Set by each Awake, so it refers to the last bar woken.
	/// </summary>
	private static GamePlayBar _instance;

	private void Awake()
	{
		_instance = this;
	}

	/// <summary>
	/// Each frame the bar moves toward its value (adding or taking hp) and fades.
	/// </summary>
	void Update()
	{
		if (isAddingHP)
			_AddingHP();
		else if (isMinusingHP)
			_MinusingHP();
		if (isFading)
			_FadingOut();
	}
	public void ChangeDecorSprite(string spriteName)
	{
		decor_Sprite.SetSprite(spriteName);
	}
	/// <summary>
	/// The span uses the same sprite as the hp bar, so the growing part matches it.
	/// </summary>
	public void ChangeHpSprite(string spriteName)
	{
		hp_9Sprtie.SetSprite(spriteName);
		hpSpan_9Sprtie.SetSprite(spriteName);
	}

	public void Setup(Rect progressRect, Vector2 borderVect2)
	{
		_progressRect = progressRect;

		border_9Sprite.dimensions = borderVect2;

		hpWhiteCoverT = hp_9Sprtie.transform;
	}

	public void ChangeTo(float changeTo, float animationDuration = 0.4f)
	{
		//行動後的hp
		_finalValue = Mathf.Clamp(changeTo, 0, _progressRect.width);

		// A duration of zero or less skips animation and snaps the bar to the clamped target.
		if (animationDuration <= 0)
		{
			_finalValue = Mathf.Clamp(changeTo, 0, _progressRect.width);
			ChangeToInstantly(changeTo);
		}
		else
		{
			//changing hp
			if (changeTo > animatingValue + 0.05f)
			{
				//塞hp
				isAddingHP = true;
				isMinusingHP = false;
				hp_9SprtieR.enabled = false;
				// For an increase the hp sprite is hidden and the span is shown from the current
				// value, its width being the gap still to fill: going from 40 to 100 gives width
				// 60 at x 40.
				hpSpan_9SprtieGO.SetActive(true);
				hpWhiteCoverT = hpSpan_9SprtieGO.transform;
				//初始hp
				hpSpan_9Sprtie.dimensions = new Vector2(animatingValue, hp_9Sprtie.dimensions.y);
				//補hp
				hpSpan_9Sprtie.dimensions = new Vector2(_finalValue - animatingValue, hp_9Sprtie.dimensions.y);
				hpSpan_9SprtieGO.transform.localPosition = new Vector3(animatingValue, 0, 0);
			}
			else if (changeTo < animatingValue - 0.05f)
			{
				// For a decrease the span is hidden and the hp sprite itself shrinks. Targets
				// within 0.05 of animatingValue start neither animation, though _finalValue is
				// still updated.
				isAddingHP = false;
				isMinusingHP = true;
				hp_9SprtieR.enabled = true;
				hpSpan_9SprtieGO.SetActive(false);
				hpWhiteCoverT = hp_9Sprtie.transform;
			}

			timePassed = 0;
		}
	}

	public void ChangeToInstantly(float changeTo)
	{

		// Uses _finalValue, already clamped by ChangeTo, rather than its argument. The border is
		// sized to the hp width and made 8 units taller.
		animatingValue = _finalValue;
		hp_9Sprtie.dimensions = new Vector2(_finalValue, hp_9Sprtie.dimensions.y);
		hpSpan_9Sprtie.dimensions = new Vector2(_finalValue, hp_9Sprtie.dimensions.y);
		border_9Sprite.dimensions = new Vector2(hp_9Sprtie.dimensions.x, hp_9Sprtie.dimensions.y + 8f);

		// Only the span starts where the hp ends; the hp sprite itself stays at the bar's start.
		if (hpWhiteCoverT != hp_9Sprtie.transform)
			hpWhiteCoverT.localPosition = new Vector3(_finalValue, 0, 0);
	}

	void _AddingHP()
	{
		timePassed += Time.deltaTime;
		// The step grows with time passed. With frames of 0.1 s, going from 40 toward 100 the
		// value runs 40.1, then 40.4, then 40.9, and Min stops it at the target.
		animatingValue = Mathf.Min(animatingValue + (timePassed - 0.05f) * 2.0f, _finalValue);
		//補圖是start
		hpSpan_9Sprtie.dimensions = new Vector2(Mathf.Max(_finalValue - animatingValue, 0.01f), hp_9Sprtie.dimensions.y);
		hpSpan_9SprtieGO.transform.localPosition = new Vector3(animatingValue, 0, 0);
		//replacing

		if (animatingValue >= (_finalValue - 0.01f))
		{
			// On arrival the span is hidden and the hp sprite takes the final width, so at rest
			// only the hp sprite shows.
			isAddingHP = false;
			animatingValue = _finalValue;
			hpSpan_9Sprtie.dimensions = new Vector2(_finalValue, hp_9Sprtie.dimensions.y);
			hpSpan_9SprtieGO.transform.localPosition = new Vector3(animatingValue, 0, 0);
			hpSpan_9SprtieGO.SetActive(false);
			hpWhiteCoverT = hp_9Sprtie.transform;
			hp_9Sprtie.dimensions = new Vector2(_finalValue, hp_9Sprtie.dimensions.y);
			hp_9SprtieR.enabled = true;
		}
	}

	void _MinusingHP()
	{
		timePassed += Time.deltaTime;

		// Same accelerating step downward, with Max keeping the value from passing the target.
		animatingValue = Mathf.Max(_finalValue, animatingValue - (timePassed - 0.05f) * 2.0f);

		hp_9Sprtie.dimensions = new Vector2(animatingValue, hp_9Sprtie.dimensions.y);

		if (animatingValue <= _finalValue + 0.01f)
		{
			isMinusingHP = false;
			animatingValue = _finalValue;
			hp_9Sprtie.dimensions = new Vector2(_finalValue, hp_9Sprtie.dimensions.y);
		}
	}

	public void Disable()
	{
		border_9SpriteR.enabled = false;
		hp_9SprtieR.enabled = false;
		loss_9SpriteR.enabled = false;
	}

	public void Enable()
	{
		border_9SpriteR.enabled = true;
		hp_9SprtieR.enabled = true;
		loss_9SpriteR.enabled = true;
	}

	public void CancelFading()
	{
		iTween.Stop(myGO);
		isFading = false;
		AlphaChange(1);
	}

	public void AlphaChange(float alpha)
	{
		currentAlpha = alpha;
		border_9Sprite.SetColor(new Color(1, 1, 1, alpha));
		hp_9Sprtie.SetColor(new Color(1, 1, 1, alpha));
		hpSpan_9Sprtie.SetColor(new Color(1, 1, 1, alpha));
		loss_9Sprite.SetColor(new Color(1, 1, 1, alpha));

		// The bar is shown only while its x lies within the rect given to Setup, so sliding right
		// during a fade can hide it.
		if ((myT.position.x < _progressRect.xMin) || (myT.position.x > _progressRect.xMax))
		{
			myT.gameObject.SetActive(false);
		}
		else
		{
			myT.gameObject.SetActive(true);
		}
	}

	public void FadeIn(float time = 1)
	{
		// Only starts when not fully opaque; it restarts from 0 and tweens to 1 (this bar, not
		// the last one woken).
		if (currentAlpha < 1)
		{
			AlphaChange(0);

			isFading = false;

			iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", time, "easetype", iTween.EaseType.linear, "onupdate", (Action<object>)OnFadeInTweenUpdate));
		}
	}

	public void FadeOut(float time = 1)
	{
		// Alpha falls by 1/time per second, reaching zero after about time seconds. A time of 0
		// gives infinite speed, which ends the fade on the next frame.
		alphaVelocity = 1 / time;
		isFading = true;
	}

	void _FadingOut()
	{
		// Moves one unit right each frame, not scaled by frame time.
		myT.position += new Vector3(1, 0, 0);

		AlphaChange(currentAlpha - (Time.deltaTime * alphaVelocity));

		if (currentAlpha <= 0)
		{
			isFading = false;
		}
	}

	void _FadingIn()
	{
		AlphaChange(currentAlpha + (Time.deltaTime * alphaVelocity));

		if (currentAlpha >= 1)
		{
			isFading = false;
		}
	}

	private void SetLossPercentage(float percentage)
	{
		// The loss sprite covers the right-hand part of the hp width: an hp width of 100 with 0.25
		// gives width 25 at x 75.
		loss_9Sprite.dimensions = new Vector2(hp_9Sprtie.dimensions.x * percentage, hp_9Sprtie.dimensions.y);
		loss_9Sprite.transform.localPosition = new Vector3(hp_9Sprtie.dimensions.x * (1 - percentage), 0, 0);
	}

	private void OnFadeInTweenUpdate(object alpha)
	{
		AlphaChange((float)alpha);
	}

	private void OnFadeOutTweenUpdate(object alpha)
	{
		AlphaChange((float)alpha);
	}
}
