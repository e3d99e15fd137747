/*
 * Exercises DialogBuilder and the canned dialogs on a reset engine. It covers buttons that run
 * their actions and hide the dialog, and a progress dialog fed by static calls. It also covers a
 * canned payment dialog shown ahead of a builder dialog holding a sub-view, and a simple pop-up
 * beside a scroll message.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class DialogTests {
	[Fact]
	public void DialogShowsItsTextsAndATappedButtonRunsItsActionAndHidesTheDialog() {
		EngineHost.Reset();
		string tapped = null;
		var db = new DialogBuilder("Restore", "Continue the battle?");
		db.AddButton("Continue", () => tapped = "Continue");
		db.AddButton("Give up", () => tapped = "Give up");
		db.Show();
		Program.Run(0.1f);

		string screen = Program.Screen();
		Assert.Contains("\"Restore\"", screen);
		Assert.Contains("\"Continue the battle?\"", screen);
		Assert.Contains("\"Give up\"", screen);

		// Buttons are named by place: the first, Continue, is Left, and the second, Give up, is
		// Middle, as the tapped value shows.
		Program.Execute("tap Middle");
		Assert.Equal("Give up", tapped);
		Assert.DoesNotContain("Continue the battle?", Program.Screen());
	}

	[Fact]
	public void ProgressDialogShowsItsProgressUntilHidden() {
		EngineHost.Reset();
		var db = new DialogBuilder("Download", "Starting");
		db.AddProgress();
		db.Show();
		// Progress is set through static calls after Show, not through the builder instance.
		DialogBuilder.SetProgress(3, 10, "3 of 10 files");
		Program.Run(0.1f);
		Assert.Contains("\"3 of 10 files\"", Program.Screen());

		DialogBuilder.HideProgressDialog();
		Program.Run(0.1f);
		Assert.DoesNotContain("3 of 10 files", Program.Screen());
	}

	[Fact]
	public void CannedDialogWithASubViewRunsItsCallbackOnOK() {
		EngineHost.Reset();
		bool confirmed = false;
		// The canned dialog shows at once, and its OK is tapped as Left. The builder dialog made
		// after it appears only when Show is called at the end.
		PresetDialog.Create.Payment_Success(120, () => confirmed = true);
		var confirm = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("DialogMessageConfirm"))).GetComponent<DialogMessageConfirm>();
		confirm.Setup("Buy 120 diamonds?", "Charged to your account");
		var db = new DialogBuilder("Shop", "");
		db.AddSubView(confirm.gameObject);
		// This button has no action.
		db.AddButton("Buy");
		Program.Run(0.1f);
		Assert.Contains("You got 120 diamond(s).", Program.Screen());

		Program.Execute("tap Left");
		Assert.True(confirmed);
		db.Show();
		Program.Run(0.1f);
		Assert.Contains("Charged to your account", Program.Screen());
	}

	[Fact]
	public void SimplePopUpAndScrollMessageShowTheirTexts() {
		EngineHost.Reset();
		var root = new GameObject("Root");
		var popUp = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("SimplePopUpDialog"))).GetComponent<SimplePopUpDialog>();
		popUp.Show("Tip", "Swipe to move the gems", root.transform);
		var scroll = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("ScrollMessage"))).GetComponent<ScrollMessage>();
		scroll.transform.parent = root.transform;
		var text = new GameObject("text").AddComponent<TextContent>();
		text.Text = "Chapter one";
		scroll.Setup(text, 300f);
		Program.Run(0.1f);
		Assert.Contains("\"Swipe to move the gems\"", Program.Screen());
		Assert.Contains("\"Chapter one\"", Program.Screen());

		popUp.Kill();
		scroll.OnExit();
		Program.Run(0.1f);
		Assert.DoesNotContain("Swipe to move the gems", Program.Screen());
		// Only the text_TM entry must go, so other listings of the same words on screen don't fail
		// the check.
		Assert.DoesNotContain("text_TM \"Chapter one\"", Program.Screen());
	}
}
