using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The screen's overlay: Fade covers the screen with it and Clear takes it away, over frames; it
/// shows a processed image, and fades sprites in and out.
/// </summary>
public class AlphaManager : MonoBehaviour
{
	/// <summary>
	/// A move of the overlay to its alpha; OnFinished runs when it gets there.
	/// </summary>
	public class Transition
	{
		public float alpha;
		public List<EventDelegate> OnFinished = new List<EventDelegate>();
	}

	const float DURATION = 0.5f;

	static AlphaManager _instance;

	public static AlphaManager instance {
		get {
			if (_instance == null)
				_instance = new GameObject("AlphaManager").AddComponent<AlphaManager>();
			return _instance;
		}
	}

	/// <summary>
	/// The overlay's alpha: 0 clear, 1 covering the screen.
	/// </summary>
	public float alpha;
	public Texture2D image;

	Transition _fade = new Transition { alpha = 1 };
	Transition _clear = new Transition { alpha = 0 };
	Transition _running;

	/// <summary>
	/// Starts covering the screen (in place of a Clear under way).
	/// </summary>
	public Transition Fade() {
		_running = _fade;
		return _fade;
	}

	/// <summary>
	/// Starts taking the overlay away (in place of a Fade under way).
	/// </summary>
	public Transition Clear() {
		_running = _clear;
		return _clear;
	}

	/// <summary>
	/// Covers the screen at once with the image on the overlay, then calls onProcessed.
	/// </summary>
	public void ProcessImage(Texture2D texture, System.Action onProcessed) {
		image = texture;
		alpha = 1;
		onProcessed();
	}

	/// <summary>
	/// Fades the sprite to the given amount (0 shown, 1 gone), then calls onComplete.
	/// </summary>
	public void SetAlpha(tk2dSprite sprite, float fadeAmount, System.Action onComplete = null) {
		StartCoroutine(FadeSprite(sprite, 1 - fadeAmount, onComplete));
	}

	IEnumerator FadeSprite(tk2dSprite sprite, float to, System.Action onComplete) {
		float from = sprite.color.a;
		for (float t = 0; t < DURATION; t += Time.deltaTime) {
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, Mathf.Lerp(from, to, t / DURATION));
			yield return null;
		}
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, to);
		if (onComplete != null)
			onComplete();
	}

	void Update() {
		if (_running == null)
			return;
		alpha = Mathf.MoveTowards(alpha, _running.alpha, Time.deltaTime / DURATION);
		if (alpha == _running.alpha) {
			Transition finished = _running;
			_running = null;
			EventDelegate.Execute(finished.OnFinished);
		}
	}
}
