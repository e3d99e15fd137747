/*
 * Boots a fresh game and lets the day's sign-in dialog claim its day. It then reads the seven days
 * in order with their checked marks and opens one day's detail. Finally it reboots to show that
 * the claim holds for the rest of the day.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class CalendarTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	static bool Checked(int day) {
		// A day counts as checked when the icon_Overlay beside it is active by its own flag. An
		// absent dayN object throws here instead of returning false.
		return GameObject.Find("day" + day).transform.parent.Find("icon_Overlay").gameObject.activeSelf;
	}

	[Fact]
	public void TheDaysFirstSignInClaimsItsDayAndShowsTheSevenDaysWithTheirDetailOnTap() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");

		string screen = Program.Screen();
		Assert.Equal(ViewIndex.WORLDMAP_WORLD_MAP, ViewController.currentView.viewIdentifier);
		Assert.Contains("title_TM \"Daily sign-in\"", screen);
		int at = 0;
		for (int day = 1; day <= 7; day++) {
			// Each search starts at the previous day's position. If "Day 2" appears only before
			// "Day 1", IndexOf returns -1 and the order check fails.
			int next = screen.IndexOf("\"Day " + day + "\"", at);
			Assert.True(next > at, "day " + day + " in order");
			at = next;
		}
		Assert.Contains("label_rewardValue \"x1,000\"", screen);
		Assert.True(Checked(1) && Checked(2) && Checked(3));
		Assert.False(Checked(4) || Checked(7));
		Assert.Equal(8, ServerCom.user.diamond);

		Program.Execute("tap day5");
		Assert.Contains("message_TM \"Friend points\"", Program.Screen());

		Program.Execute("tap Left");
		Assert.DoesNotContain("PopUpDialog", Program.Screen());

		PlayerDataTests.Reboot();
		Program.Boot();
		Program.Execute("tap background_GO");
		Assert.Equal(ViewIndex.WORLDMAP_WORLD_MAP, ViewController.currentView.viewIdentifier);
		Assert.DoesNotContain("Daily sign-in", Program.Screen());
	}
}
