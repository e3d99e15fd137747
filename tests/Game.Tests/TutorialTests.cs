using UnityEngine;
using Xunit;

[Collection("engine")]
public class TutorialTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.ResetGame();
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void AFirstStartRunsTheTutorialItsArrowPointsAtTheStepsButtonAndATapMovesOnAndIsKept() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");
		Program.Execute("tap Left");
		Assert.True(TutorialController.tutorialMode);
		Assert.Equal(TutorialController.Step.PHASE1_SELECT_TOWER, TutorialController.currentStep);
		Assert.NotNull(Object.FindObjectOfType<Owl>());
		Assert.Null(Object.FindObjectOfType<Arrow>());

		TutorialController.Continue((int)TutorialController.Step.PHASE4_1_SELECT_WORLDMAP);
		ViewController.SwitchView(ViewIndex.EMPTY_VIEW);
		Program.Run(1f);
		ViewController.SwitchView(ViewIndex.WORLDMAP_WORLD_MAP);
		Program.Run(1f);
		Assert.Single(Object.FindObjectsOfType<Arrow>());
		Arrow arrow = Object.FindObjectOfType<Arrow>();
		Assert.NotNull(arrow);
		Assert.Equal(ViewController.currentView.transform, arrow.transform.parent);
		Assert.Equal(0.75f, arrow.sprite.color.a);
		Assert.Equal("SMALL_ARROW_CONTINUOUS", arrow.sprite.GetComponent<tk2dSpriteAnimator>().playingClip);

		Program.Execute("tap worldMapBtn");
		Assert.Equal(TutorialController.Step.PHASE5_SELECT_BOX, TutorialController.currentStep);
		Assert.Equal((int)TutorialController.Step.PHASE5_SELECT_BOX, PlayerPrefs.GetInt("tutorialStep"));
		Assert.Equal(1f, arrow.sprite.color.a);
		DataPackageFloorLevelManager.instance.currentRound.value = 1;
		Program.Run(0.5f);
		Assert.Null(Object.FindObjectOfType<Arrow>());

		TutorialController.StepBack(2);
		Assert.Equal(TutorialController.Step.PHASE4_1_CONFIRM_HELPER, TutorialController.currentStep);
		Assert.Equal((int)TutorialController.Step.PHASE4_1_CONFIRM_HELPER, PlayerPrefs.GetInt("tutorialStep"));
		TutorialController.Continue((int)TutorialController.Step.PHASE_OVER - TutorialController.currentStepIndex);
		Assert.False(TutorialController.tutorialMode);
		DataPackageFloorLevelManager.instance.currentRound.value = 2;
		Program.Run(0.5f);
		Assert.Null(Object.FindObjectOfType<Owl>());

		PlayerDataTests.Reboot();
		PlayerPrefs.DeleteKey(AccountManager.SOCIAL_TYPE_KEY);
		Program.Boot();
		Program.Execute("tap background_GO");
		Assert.Equal("QQ", AccountManager.GetSocialType());
		Assert.False(TutorialController.tutorialMode);
	}
}
