/*
 * Signs in with the server's fixed-time reward window set relative to the current Unix time, then
 * checks the world map's chest. Inside the window the chest shows and one tap claims it, raising
 * coin to 13300. A window that has not opened hides it, and a window that closes two seconds after
 * sign-in is claimed without any tap.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FixedTimeRewardTests : IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	static void SignIn(int startFromNow, int endFromNow) {
		WorldMapTests.SignIn(() => {
			// Offsets are seconds from now: -60, 3600 means opened a minute ago and closing in an
			// hour.
			int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			GameServer.state["fixedTimeReward"]["startTime"] = now + startFromNow;
			GameServer.state["fixedTimeReward"]["endTime"] = now + endFromNow;
		});
	}

	[Fact]
	public void TheWorldMapsChestShowsInItsWindowAndATapClaimsIt() {
		SignIn(-60, 3600);
		Assert.NotNull(Program.FindActive("chest(Clone)"));
		Assert.Contains("fixedTimeRewardLabel", Program.Screen());

		Program.Execute("tap chest(Clone)");
		Program.Run(2f);
		Assert.Equal(13300, ServerCom.user.coin);
		Assert.True((bool)GameServer.state["fixedTimeReward"]["claimed"]);
		Assert.Contains("\"800 Gold\"", Program.Screen());
		Assert.Null(Program.FindActive("chest(Clone)"));

		// A second tap after the claim leaves coin unchanged.
		Program.Execute("tap chest(Clone)");
		Assert.Equal(13300, ServerCom.user.coin);
	}

	[Fact]
	public void TheChestIsHiddenOutsideItsWindowAndClaimedByItselfWhenTheWindowCloses() {
		SignIn(600, 3600);
		Assert.Null(Program.FindActive("chest(Clone)"));
		Assert.False((bool)GameServer.state["fixedTimeReward"]["claimed"]);

		SignIn(-60, 2);
		Assert.NotNull(Program.FindActive("chest(Clone)"));
		Program.Run(3f);
		Assert.Null(Program.FindActive("chest(Clone)"));
		Assert.True((bool)GameServer.state["fixedTimeReward"]["claimed"]);
		Assert.Equal(13300, ServerCom.user.coin);
	}
}
