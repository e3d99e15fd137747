/*
 * Fades a white sprite from opaque to clear over FADE_SECONDS, then destroys its object and calls
 * onComplete; Instantiate copies the FlashAnimation prefab from Resources, and Play starts the
 * fade.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// A white flash over the screen that fades away, then onComplete.
/// </summary>
public class FlashAnimation : MonoBehaviour {
	const float FADE_SECONDS = .3f;

	public tk2dSprite flash_Sprite;

	public static Object Instantiate() {
		return Instantiate(Resources.Load<FlashAnimation>("FlashAnimation"));
	}

	public void Play(System.Action onComplete) {
		StartCoroutine(_Fade(onComplete));
	}

	IEnumerator _Fade(System.Action onComplete) {
		for (float t = 0; t < FADE_SECONDS; t += Time.deltaTime) {
			// Alpha falls linearly with the time elapsed, so at t 0.15 it is 1 - 0.15 / 0.3 = 0.5.
			flash_Sprite.color = new Color(1, 1, 1, 1 - t / FADE_SECONDS);
			yield return null;
		}
		Destroy(gameObject);
		if (onComplete != null)
			onComplete();
	}
}
