/*
 * Plays the reward popups in a reset engine and checks that each one waits or ends as its
 * completion callback expects, then removes itself. Program.Run advances engine time, and
 * Program.Execute taps buttons by name.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class RewardPopupTests {
	[Fact]
	public void GoldPopupPlaysToItsContinueButtonAndATapEndsIt() {
		EngineHost.Reset();
		// The static Create calls below are made with a controller instance placed in the scene.
		new GameObject("cutscene").AddComponent<CutsceneAnimationController>();
		bool done = false;

		CutsceneAnimationController.CreateGold(500, () => done = true);
		Program.Run(8f);

		Assert.Contains("500 Gold", Program.Screen());
		Assert.Contains("Continue", Program.Screen());
		// Eight seconds are enough to reach the continue button, but only the tap ends the popup.
		Assert.False(done);
		Program.Execute("tap ConfirmButton_T");
		Program.Run(2f);

		Assert.True(done);
		Assert.Null(Object.FindObjectOfType<CA_Gold>());
	}

	[Fact]
	public void ARewardOfNothingShowsNoPopupAndCompletesAtOnce() {
		EngineHost.Reset();
		new GameObject("cutscene").AddComponent<CutsceneAnimationController>();
		bool done = false;

		CutsceneAnimationController.CreateDiamondReward(0, () => done = true);

		// No frame has run yet: a zero reward completes synchronously.
		Assert.True(done);
		Assert.Null(Object.FindObjectOfType<CutsceneAnimation>());
	}

	[Fact]
	public void LevelUpPopupWaitsForATapThenClosesThroughEveryStepAndCompletesOnce() {
		EngineHost.Reset();
		var popup = ((GameObject)Object.Instantiate(Resources.Load("LevelupAnimation"))).GetComponent<LevelupAnimation>();
		// The popup is scaled to zero first, so reaching one proves the step scaled it in.
		popup.transform.localScale = Vector3.zero;
		int completed = 0;

		popup.PlayStep1(() => completed++, "Level Up!", "Level 12");
		Program.Run(2f);
		Assert.Equal(Vector3.one, popup.transform.localScale);
		Assert.Equal(1f, popup.levelUp_Sprite.color.a, 3);
		Assert.Contains("\"Level 12\"", Program.Screen());
		Assert.Equal(0, completed);

		Program.Execute("tap tapDetection_Btn");
		Program.Run(1f);

		Assert.Equal(1, completed);
		Assert.Null(Object.FindObjectOfType<LevelupAnimation>());
	}

	[Fact]
	public void RecordPopupStepsRunByItsCallerEndInItsCompletion() {
		EngineHost.Reset();
		var popup = ((GameObject)Object.Instantiate(Resources.Load("BreakRecordAnimation"))).GetComponent<BreakRecordAnimation>();
		bool done = false;

		// Starting step 2 is left to the caller, and completion comes only after it.
		popup.PlayStep1(() => done = true);
		Program.Run(2f);
		Assert.False(popup.flare01_Sprite.gameObject.activeSelf);
		popup.PlayStep2();
		Program.Run(1f);

		Assert.True(done);
		Assert.Null(Object.FindObjectOfType<BreakRecordAnimation>());
	}
}
