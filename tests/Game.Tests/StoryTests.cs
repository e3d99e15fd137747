/*
 * Checks the story panel shown on entering a dungeon: its text, the speaker's name sprite and the
 * panel's texture. It also checks that the panel goes on defeat or on a tap, and comes back on
 * re-entry.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StoryTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void EnteringADungeonShowsItsStoryMonsterTellingTheStoryUnderItsNameInThePlaySceneTillATapOrTheSceneLeft() {
		WorldMapTests.SignIn();
		// Dungeon 1 is the one whose story is expected below.
		GameDynamicData.data.userInfo.currDungeon = 1;

		Core.GamePlayEnter();
		Program.Run(1f);

		Assert.NotNull(GameObject.Find(Core.Config.SceneName.GAMEPLAY_SCENE));
		string screen = Program.Screen();
		Assert.Contains("story_TM \"None has crossed the old keep's gate in a hundred years. Turn back, or show me your strength.\"", screen);
		Assert.Contains("name_TC \"Keeper\"", screen);
		var panel = Object.FindObjectOfType<CharacterStoryPanel>();
		Assert.True(panel.texture_GO.activeSelf);
		Assert.Equal("2", panel.base_GO.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal(0.25f, panel.base_GO.transform.localScale.x);
		// The name sprite is as wide as its characters: "Keeper" has 6, each NARROW_CHAR_WIDTH
		// wide.
		Assert.Equal(6 * MiscCalculation.NARROW_CHAR_WIDTH, Object.FindObjectOfType<Name_AVG>().sprite.dimensions.x);

		Core.GamePlayDefeat();
		Program.Run(1f);
		// Defeat leaves the play scene, and the name goes with it.
		Assert.DoesNotContain("Name_AVG", Program.Screen());
		Core.GamePlayEnter();
		Program.Run(1f);
		Assert.Contains("CharacterStoryPanel", Program.Screen());
		// A tap on the panel's collider dismisses it.
		Program.Execute("tap boxCollider");
		Assert.DoesNotContain("CharacterStoryPanel", Program.Screen());
	}
}
