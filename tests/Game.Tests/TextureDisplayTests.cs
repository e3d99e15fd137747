/*
 * Checks TextureDisplay's fades, which run through the shared AlphaManager overlay. The tests
 * cover FadeIn's callbacks and current display, FadeOut with and without destroying the sprite,
 * and that a FadeIn completion fires once. Each test resets the engine itself.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TextureDisplayTests {
	[Fact]
	public void FadeInClearsTheOverlayOverTheSpriteAndFadeOutCoversItAgain() {
		EngineHost.Reset();
		var sprite = new GameObject("picture").AddComponent<tk2dSprite>();
		bool shown = false, fadedOut = false, hidden = false;
		TextureDisplay.FadeIn(sprite, () => shown = true, () => hidden = true);
		Program.Run(0.1f);
		// 0.1 s is too early, and the fade in finishes within the next second.
		Assert.False(shown);
		Program.Run(1f);
		Assert.True(shown);
		Assert.Equal(0f, AlphaManager.instance.alpha);
		Assert.Equal(sprite, TextureDisplay.currentDisplay);

		// FadeIn's second callback, hidden, fires only after FadeOut's own callback, within about
		// a second more.
		TextureDisplay.FadeOut(sprite, false, () => fadedOut = true);
		Program.Run(0.7f);
		Assert.True(fadedOut);
		Program.Run(1f);
		Assert.True(hidden);
	}

	[Fact]
	public void FadeOutWithAutoDestroyFadesTheSpriteAndDestroysIt() {
		EngineHost.Reset();
		var sprite = new GameObject("picture").AddComponent<tk2dSprite>();
		bool done = false;
		TextureDisplay.FadeOut(sprite, true, () => done = true);
		Program.Run(0.2f);
		Assert.True(sprite.color.a < 1f);
		Program.Run(1f);
		Assert.True(done);
		// Unity's == treats a destroyed object as null, so this checks the sprite was destroyed.
		Assert.True(sprite == null);
	}

	[Fact]
	public void FadeInsOnCompleteRunsOnceNotAgainAtALaterClear() {
		EngineHost.Reset();
		int shown = 0;
		TextureDisplay.FadeIn(new GameObject("picture").AddComponent<tk2dSprite>(), () => shown++);
		Program.Run(1f);
		Assert.Equal(1, shown);
		// A later fade and clear of the overlay must not rerun the first FadeIn's callback.
		AlphaManager.instance.Fade();
		Program.Run(1f);
		AlphaManager.instance.Clear();
		Program.Run(1f);
		Assert.Equal(1, shown);
	}
}
