/*
 * Walks a new player through the whole tutorial by tapping where its arrow points. At each tap it
 * checks the step, the view and the single arrow. It also checks the stored step across a reboot
 * and the end of tutorial mode. Dispose resets the game state and then reboots.
 */
using UnityEngine;
using Xunit;
using Step = TutorialController.Step;

[Collection("engine")]
public class TutorialTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.ResetGame();
		PlayerDataTests.Reboot();
	}

	/// Taps, one after the other, what the step's arrow points at on the view on screen: each tap
	/// moves the tutorial on.
	static void Follow(params string[] names) {
		foreach (string name in names) {
			// The step's expected view must be the one on screen, and its target the name about to
			// be tapped.
			Assert.Equal(TutorialController.currentView, ViewController.currentView.viewIdentifier);
			Assert.Equal(name, TutorialController.currentTarget);
			Assert.Single(ViewController.currentView.GetComponentsInChildren<Arrow>());
			Step step = TutorialController.currentStep;
			Program.Execute("tap " + name);
			// Steps are compared with >, so the Step enum must list the steps in the order they
			// are reached. The name is the failure message.
			Assert.True(TutorialController.currentStep > step, name);
		}
	}

	/// The floor's battle won and its reward tapped away, back on the world map.
	static void Win() {
		// 2 s lets the play scene load before the waves are won, and the final 1 s lets the world
		// map return.
		Program.Run(2);
		DungeonMenuTests.WinWaves(SkillInstance.lab);
		Program.Execute("tap tapDetection_Btn");
		Program.Run(1);
	}

	[Fact]
	public void ANewPlayerFollowingTheArrowGoesThroughEveryStepToTheEndAndALaterStartGoesOnFromTheKeptStep() {
		WorldMapTests.SignIn();
		Assert.True(TutorialController.tutorialMode);
		Assert.Equal(Step.PHASE1_SELECT_TOWER, TutorialController.currentStep);
		Assert.NotNull(Object.FindObjectOfType<Owl>());
		Arrow arrow = Assert.Single(Object.FindObjectsOfType<Arrow>());
		// The arrow starts at 0.75 alpha with a looping clip and turns opaque once the first step
		// is done.
		Assert.Equal(0.75f, arrow.sprite.color.a);
		Assert.Equal("SMALL_ARROW_CONTINUOUS", arrow.sprite.GetComponent<tk2dSpriteAnimator>().playingClip);

		Follow("WATER");
		Assert.Equal(1f, arrow.sprite.color.a);
		// These two taps are taken outside Follow, so no step check applies to them.
		Program.Execute("tap ListView[Item 0]");
		Program.Execute("tap ListView[Item 0]");
		Follow("ListView[Item 0]");
		Assert.Equal(Step.PHASE1_GAMEPLAY, TutorialController.currentStep);
		Win();
		Follow("WATER", "ListView[Item 0]");
		// The back key leaves the step as it is.
		Program.Execute("back");
		Assert.Equal(Step.PHASE2_SELECT_FLOOR, TutorialController.currentStep);
		// The back key also leaves the view it leads to without an arrow.
		Assert.Empty(ViewController.currentView.GetComponentsInChildren<Arrow>());
		Program.Execute("tap ListView[Item 0]");
		Follow("ListView[Item 0]", "ListView[Item 0]");
		Assert.Equal(Step.PHASE2_GAMEPLAY, TutorialController.currentStep);
		Win();
		Assert.Equal(Step.PHASE3_SELECT_INVENTORY, TutorialController.currentStep);
		// The reached step is kept in PlayerPrefs under tutorialStep and survives the reboot
		// below.
		Assert.Equal((int)Step.PHASE3_SELECT_INVENTORY, PlayerPrefs.GetInt("tutorialStep"));

		// A later start goes on from the step kept.
		PlayerDataTests.Reboot();
		Program.Boot();
		Program.Execute("tap background_GO");
		// Left closes the calendar, as in WorldMapTests.SignIn.
		Program.Execute("tap Left");
		Assert.NotNull(Object.FindObjectOfType<Owl>());
		Follow("inventoryBtn", "ListView[Item 1]", "Upgrade", "slot1", "ListView[Item 0]", "menuBtn_R", "menuBtn_R", "clickDection_Btn", "wholeScreen");
		Program.Execute("back");
		Program.Execute("tap ListView[Item 0]");
		Program.Execute("tap Evolve");
		Follow("button01");
		Program.Run(2);
		// The evolve done in the tutorial turned the second card into monster 2.
		Assert.Equal(2, ServerCom.user.inventory.cards[1].monsterId);
		Follow("exit", "shopBtn", "ListView[Item 4]", "ListView[Item 0]", "touchDectection", "teamBtn", "team_1", "ListView[Item 2]", "menuBtn_R", "worldMapBtn",
			"socialBtn", "ListView[Item 3]", "ListView[Item 0]", "worldMapBtn", "WATER", "ListView[Item 0]", "ListView[Item 0]", "ListView[Item 0]");
		// The team step leaves the server's first team as cards 1, 2 and 3, with two empty slots.
		Assert.Equal("[1,2,3,0,0]", GameServer.state["user"]["teams"][0].ToJson());
		Win();
		Assert.Equal(Step.PHASE_OVER, TutorialController.currentStep);
		Assert.False(TutorialController.tutorialMode);
		Assert.Null(Object.FindObjectOfType<Owl>());

		PlayerDataTests.Reboot();
		// With no stored social type, the boot reports QQ, and the finished tutorial stays off.
		PlayerPrefs.DeleteKey(AccountManager.SOCIAL_TYPE_KEY);
		Program.Boot();
		Program.Execute("tap background_GO");
		Assert.Equal("QQ", AccountManager.GetSocialType());
		Assert.False(TutorialController.tutorialMode);
	}
}
