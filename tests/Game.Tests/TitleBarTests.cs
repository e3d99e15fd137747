/*
 * Builds a MenuTitleBarSize from its prefab with two sprite collections, then checks the text
 * Setup shows and the collection its icon is taken from.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TitleBarTests {
	[Fact]
	public void SizedTitleBarShowsItsTextAndTheNamedIconOfTheChosenCollection() {
		EngineHost.Reset();
		var bar = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("MenuTitleBarSize"))).GetComponent<MenuTitleBarSize>();
		var label = new GameObject("TextContent").AddComponent<TextContent>();
		// The label is parented under the bar before Setup runs.
		label.transform.parent = bar.transform;
		bar.normalCollectionData = new GameObject("normal").AddComponent<tk2dSpriteCollectionData>();
		bar.normalCollectionData.spriteNames = new[] { "circle", "star" };
		bar.storyItemCollectionData = new GameObject("story").AddComponent<tk2dSpriteCollectionData>();
		bar.storyItemCollectionData.spriteNames = new[] { "book", "key", "star" };

		// true picks the story collection. "star" is index 2 there but index 1 in the normal one,
		// so spriteId 2 shows which collection was used.
		bar.Setup("Friends", "star", true);
		Program.Run(0.1f);
		Assert.Contains("\"Friends\"", Program.Screen());
		Assert.Equal("star", bar.sprite.spriteName);
		Assert.Equal(2, bar.sprite.spriteId);
	}
}
