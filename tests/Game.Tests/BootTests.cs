/*
 * Boots from a rebooted state and checks that the landing screen is up, its touch-to-start text
 * active through all its parents, the boot loader done, and a DLC manager present.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BootTests {
	[Fact]
	public void BootLoaderReachesTheLandingScreenWithItsTouchToStartButton() {
		PlayerDataTests.Reboot();
		Program.Boot();

		var landing = Object.FindObjectOfType<Landing_TouchScreenToStartView>();
		Assert.NotNull(landing);
		Assert.True(landing.touchScreenToStartText_GO.gameObject.activeInHierarchy);
		Assert.True(BootLoader.missionCompleted);
		Assert.NotNull(Object.FindObjectOfType<ResourcesManager.DLCManager>());
		Assert.Contains("touchScreenToStartText_GO", Program.Screen());
	}
}
