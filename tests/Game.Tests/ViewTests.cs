/*
 * Checks ViewController on its own: switching views and where the old view goes, the back key and
 * back button, the menu buttons and how a dialog blocks them. It also checks the wait for the
 * daily update before a view is entered. NewController builds the objects this needs from a reset
 * engine.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ViewTests {
	internal static ViewController NewController() {
		EngineHost.Reset();
		new GameObject("BootLoader").AddComponent<InputListener>();
		// The click of the back key plays on the effects channel, as beside Core.
		new GameObject("Core").AddComponent<AudioController>();
		// Overlays left on the stack would catch taps, as the dialog in the menu button test
		// shows, so the stack is emptied first.
		var stack = OverlayStackManager.instance.getStack();
		while (stack.Count > 0)
			stack.Pop();
		var go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ViewController"));
		return go.GetComponent<ViewController>();
	}

	static void ForgetDailyUpdate() {
		// Sets the private static last-update date to DateTime.MinValue through reflection, so the
		// daily update counts as not yet done.
		typeof(CPlayerData).GetField("_lastDailyUpdateDate", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.MinValue);
	}

	[Fact]
	public void SwitchViewEntersTheNewViewAndTheBackKeyAndBackButtonReturnToThePreviousOne() {
		var vc = NewController();
		ViewController.SwitchView(ViewIndex.EMPTY_VIEW);
		Program.Run(0.5f);
		var empty = ViewController.currentView;
		Assert.IsType<Empty_View>(empty);
		// The entered view sits under currentViewLayer_T.
		Assert.Same(vc.currentViewLayer_T, empty.transform.parent);

		bool exited = false;
		empty.onSwitchingView = () => exited = true;
		ViewController.SwitchView(ViewIndex.ANNOUNCEMENT_VIEW);
		Program.Run(0.5f);
		Assert.IsType<Announcement_View>(ViewController.currentView);
		Assert.True(exited);
		// The left view is deactivated and moved under standByViewsArea_T, not destroyed, so back
		// returns the same instance.
		Assert.False(empty.gameObject.activeSelf);
		Assert.Same(vc.standByViewsArea_T, empty.transform.parent);

		Program.Execute("back");
		Assert.Same(empty, ViewController.currentView);

		ViewController.SwitchView(ViewIndex.MESSAGE_VIEW);
		Program.Run(0.5f);
		// MESSAGE_VIEW gets a back button by setting the flag and rebuilding the basic components.
		ViewController.currentView.haveBackButton = true;
		ViewController.currentView.SetupBasicComponents();
		Program.Execute("tap backBtn");
		Assert.Same(empty, ViewController.currentView);
	}

	[Fact]
	public void MenuButtonsReachTheirActionsUnlessADialogIsUp() {
		var vc = NewController();
		ViewController.SwitchView(ViewIndex.EMPTY_VIEW);
		Program.Run(0.5f);
		ViewController.currentView.haveRightButton = ViewController.currentView.haveLeftButton = true;
		ViewController.currentView.SetupBasicComponents();
		int right = 0, left = 0;
		vc.onRightPressed = () => right++;
		vc.onLeftPressed = () => left++;

		Program.Execute("tap menuBtn_R");
		Program.Execute("tap menuBtn_L");
		Assert.Equal(1, right);
		Assert.Equal(1, left);

		var db = new DialogBuilder("Title", "Message");
		db.AddButton("OK");
		db.Show();
		// While the dialog is up the tap does not reach the right button. After Left closes it,
		// the tap does.
		Program.Execute("tap menuBtn_R");
		Assert.Equal(1, right);
		Program.Execute("tap Left");
		Program.Execute("tap menuBtn_R");
		Assert.Equal(2, right);
	}

	[Fact]
	public void TheViewIsEnteredOnlyAfterTheDailyUpdateAnswered() {
		NewController();
		ForgetDailyUpdate();
		ViewController.SwitchView(ViewIndex.EMPTY_VIEW);
		// The empty dispatch comes before the lookup of the Loom object. That object is then
		// disabled, so main-thread work waits.
		Loom.DispatchToMainThread(() => { });
		var loom = UnityEngine.Object.FindObjectOfType<Loom>();
		loom.enabled = false;
		Program.Run(1f);
		// With Loom off, no view is entered even after a full second.
		Assert.Null(ViewController.currentView);

		loom.enabled = true;
		Program.Run(0.5f);
		Assert.IsType<Empty_View>(ViewController.currentView);
		// After the update, IsDailyAlreadyUpdateTime returns false.
		Assert.False(CPlayerData.IsDailyAlreadyUpdateTime());
	}
}
