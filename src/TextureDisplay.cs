/*
 * Fades sprites in and out through AlphaManager. FadeIn hooks the OnFinished lists returned by
 * AlphaManager's Fade and Clear, then hands a black texture to ProcessImage. In that callback it
 * records the sprite as currentDisplay, sets its alpha to 0 and waits for Clear to finish. FadeOut
 * with autoDestroy sets the sprite's alpha to 1 and destroys it once done; without autoDestroy it
 * calls Fade and reports completion when that finishes.
 */
using UnityEngine;

public static class TextureDisplay
{
	public static tk2dSprite currentDisplay;

    // Create a fade in function
    public static void FadeIn(tk2dSprite sprite, System.Action onComplete = null, System.Action fadeOutOnComplete = null)
    {
		// fadeOutOnComplete runs only after Fade finishes and then Clear finishes, one chained
		// after the other.
		EventDelegate.Add (AlphaManager.instance.Fade ().OnFinished, delegate {
			EventDelegate.Add (AlphaManager.instance.Clear ().OnFinished, delegate {
				if (fadeOutOnComplete != null)
				{
					fadeOutOnComplete();
				}
			}, true);
		}, true);
		
		AlphaManager.instance.ProcessImage(Texture2D.blackTexture, delegate
		{
			if (sprite != null)
			{
				currentDisplay = sprite;
				
				// The sprite starts transparent, and onComplete waits for Clear to finish.
				AlphaManager.instance.SetAlpha(sprite, 0);
				
				EventDelegate.Add(AlphaManager.instance.Clear().OnFinished, delegate
				{
					if (onComplete != null)
					{
						onComplete();
					}
				}, true);
			}
			
			else
			{
				Debug.LogError("null!");
			}
		});
	}

	// Create a fade out function
	public static void FadeOut(tk2dSprite sprite, bool autoDestroy, System.Action onComplete = null)
    {
		if (!autoDestroy)
			EventDelegate.Add (AlphaManager.instance.Fade ().OnFinished, delegate {
				if (onComplete != null) {
					onComplete();
				}
			}, true);
		
		if (autoDestroy)
		{
			if (sprite != null)
			{
				// The sprite is destroyed in SetAlpha's callback, so onComplete runs after
				// destruction.
				AlphaManager.instance.SetAlpha(sprite, 1, delegate
				{
					sprite.CustomDestroy();

					if (onComplete != null)
					{
						onComplete();
					}
				});
			}

			else
			{
				Debug.LogError("null sprite to fade");
			}
		}

		else
		{
			AlphaManager.instance.Fade();
		}
	}
}
