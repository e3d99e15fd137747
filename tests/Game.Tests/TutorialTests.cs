using UnityEngine;
using Xunit;

[Collection("engine")]
public class TutorialTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.ResetGame();
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void AFirstStartRunsTheTutorialItsArrowPointsAtTheStepsZoneAndATapMovesOnAndIsKept() {
		WorldMapTests.SignIn();
		Assert.True(TutorialController.tutorialMode);
		Assert.Equal(TutorialController.Step.PHASE1_SELECT_TOWER, TutorialController.currentStep);
		Assert.NotNull(Object.FindObjectOfType<Owl>());
		Arrow arrow = Assert.Single(Object.FindObjectsOfType<Arrow>());
		Assert.Equal(ViewController.currentView.transform, arrow.transform.parent);
		Assert.Equal(0.75f, arrow.sprite.color.a);
		Assert.Equal("SMALL_ARROW_CONTINUOUS", arrow.sprite.GetComponent<tk2dSpriteAnimator>().playingClip);

		Program.Execute("tap WATER");
		Assert.Equal(TutorialController.Step.PHASE1_PLAY_CONFIRM, TutorialController.currentStep);
		Assert.Equal((int)TutorialController.Step.PHASE1_PLAY_CONFIRM, PlayerPrefs.GetInt("tutorialStep"));
		Assert.Equal(1f, arrow.sprite.color.a);
		DataPackageFloorLevelManager.instance.currentRound.value = 1;
		Program.Run(0.5f);
		Assert.True(arrow == null);

		TutorialController.StepBack(1);
		Assert.Equal(0, PlayerPrefs.GetInt("tutorialStep"));
		TutorialController.Continue((int)TutorialController.Step.PHASE_OVER);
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
