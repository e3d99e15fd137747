/*
 * Loads the test server's messages into MessageManager and checks how the views show them. Core's
 * announcement-and-message chain must call back and show the personal message view with one
 * message at a time, each Left tap moving on. A separate test sets an emergency timestamp and
 * checks that the announcement view shows the notice only the first time.
 */
using Xunit;

[Collection("engine")]
public class MessageTests {
	[Fact]
	public void AnnouncementAndMessageChainShowsTheServersMessagesInForceOneAtATime() {
		ViewTests.NewController();
		GameServer.Reset();
		MessageManager.instance.UpdateMessageFromServer();
		bool done = false;
		Core.ShowAnnouncemnetAndMessage(() => done = true);
		Program.Run(1f);

		// The chain's callback has run within a second, and the personal message view is current.
		Assert.True(done);
		Assert.Equal(ViewIndex.PERSONAL_MESSAGE, ViewController.currentView.viewIdentifier);
		string screen = Program.Screen();
		Assert.Contains("Double gold this week", screen);
		Assert.DoesNotContain("New floor opens on Friday", screen);
		Assert.DoesNotContain("Spring festival", screen);

		// Each Left tap moves on by one message: first to the second message, then past it.
		Program.Execute("tap Left");
		Assert.Contains("New floor opens on Friday", Program.Screen());
		Program.Execute("tap Left");
		Assert.DoesNotContain("New floor opens on Friday", Program.Screen());
	}

	[Fact]
	public void AnnouncementViewShowsTheServersEmergencyNoticeOnlyOnce() {
		ViewTests.NewController();
		GameServer.Reset();
		// Giving the server state an emergency timestamp makes the fetched messages include the
		// maintenance notice.
		GameServer.state["messages"]["emergencyTimeStamp"] = 1700000000;
		MessageManager.instance.UpdateMessageFromServer();
		ViewController.SwitchView(ViewIndex.ANNOUNCEMENT_VIEW);
		Program.Run(0.5f);
		Assert.Contains("under maintenance", Program.Screen());
		Program.Execute("tap Left");
		// Fetching again after the notice was dismissed must not bring it back when the view is
		// opened later.
		MessageManager.instance.UpdateMessageFromServer();

		ViewController.SwitchView(ViewIndex.EMPTY_VIEW);
		Program.Run(0.5f);
		ViewController.SwitchView(ViewIndex.ANNOUNCEMENT_VIEW);
		Program.Run(0.5f);
		Assert.DoesNotContain("under maintenance", Program.Screen());
	}
}
