using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class MessageTests {
	static void NewController() {
		EngineHost.Reset();
		Object.Instantiate(Resources.Load<GameObject>("ViewController"));
	}

	static MessageManager.TimeRangeMessage Message(string text, int endTime) {
		return new MessageManager.TimeRangeMessage { startTime = 0, endTime = endTime, message = text };
	}

	[Fact]
	public void AnnouncementAndMessageChainShowsTheQueuedMessagesOneAtATime() {
		NewController();
		MessageManager.instance.SetUpRollingMessage(new List<MessageManager.TimeRangeMessage> {
			Message("Maintenance at noon", int.MaxValue), Message("Double drops", int.MaxValue), Message("Old news", 1) });
		bool done = false;
		Core.ShowAnnouncemnetAndMessage(() => done = true);
		Program.Run(1f);

		Assert.True(done);
		Assert.Equal(ViewIndex.PERSONAL_MESSAGE, ViewController.currentView.viewIdentifier);
		string screen = Program.Screen();
		Assert.Contains("Maintenance at noon", screen);
		Assert.DoesNotContain("Double drops", screen);
		Assert.DoesNotContain("Old news", screen);

		Program.Execute("tap Left");
		Assert.Contains("Double drops", Program.Screen());
		Program.Execute("tap Left");
		Assert.DoesNotContain("Double drops", Program.Screen());
	}

	[Fact]
	public void AnnouncementViewShowsTheEmergencyNoticeOnlyOnce() {
		NewController();
		MessageManager.instance.isUpdateEmergency = true;
		ViewController.SwitchView(ViewIndex.ANNOUNCEMENT_VIEW);
		Program.Run(0.5f);
		Assert.Contains("under maintenance", Program.Screen());
		Program.Execute("tap Left");

		ViewController.SwitchView(ViewIndex.EMPTY_VIEW);
		Program.Run(0.5f);
		ViewController.SwitchView(ViewIndex.ANNOUNCEMENT_VIEW);
		Program.Run(0.5f);
		Assert.DoesNotContain("under maintenance", Program.Screen());
	}
}
