/*
 * Checks two tool components. The build setting asset copies its fields into Core.Config and turns
 * its auto-build list into a hash string and back. The debug console's report to the game server
 * holds the log, a screenshot mark and the texture listing.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ToolTests {
	[Fact]
	public void TheBuildSettingAssetPutsItsVersionsAndSwitchesIntoTheConfig() {
		EngineHost.Reset();
		var setting = Resources.Load<DradazoBuildSetting>("DradazoBuildSetting");
		setting.dBundleVersion = 2.5;
		setting.iAppRevision = 3;
		setting.iHashVersion = 7;
		setting.strAppName = "Hero";
		setting.enableDebugConsole = false;
		// Copies the version, revision, hash version, name and debug switch from the asset into
		// Core.Config.
		DradazoBuildSetting.UpdateBuildSetting(setting);
		Assert.Equal(2.5, Core.Config.VERSION);
		Assert.Equal(3, Core.Config.REVISION);
		Assert.Equal(7, Core.Config.HASH_VERSION);
		Assert.Equal("Hero", Core.Config.Application_Name);
		Assert.False(Core.Config.enableDebugConsle);

		// The auto-build list goes to its hash and back: option, development flag, build flag.
		setting.autoBuildList.Add(new DradazoBuildSetting.AutoBuild(DradazoBuildSetting.BuildOption.KO_OFFICIAL, true, true));
		setting.autoBuildList.Add(new DradazoBuildSetting.AutoBuild(DradazoBuildSetting.BuildOption.CN_TENCENT, false, true));
		setting.BuildHash();
		Assert.Equal("211701", setting.autoBuildHash);
		setting.HashToList();
		Assert.Equal(DradazoBuildSetting.BuildOption.CN_TENCENT, setting.autoBuildList[1].buildOption);
		Assert.False(setting.autoBuildList[1].isDevelopment);

		// an entry waiting for update but not to build keeps its place through the list and back
		setting.autoBuildList[1].waitForBuild = false;
		setting.BuildHash();
		setting.HashToList();
		setting.BuildHash();
		// This hash differs from the earlier one only in its last character, 1 becoming 0, after
		// clearing waitForBuild on the second entry.
		Assert.Equal("211700", setting.autoBuildHash);
		var iSetting = Resources.Load<iBuildSetting>("iBuildSetting");
		iSetting.autoBuildHash = "311200";
		// iBuildSetting reads a hash into its list and writes it back unchanged.
		iSetting.HashToList();
		iSetting.BuildHash();
		Assert.Equal("311200", iSetting.autoBuildHash);
	}

	[Fact]
	public void TheDebugConsoleKeepsTheLogWithTheTextureListingAndReportsItToTheServer() {
		EngineHost.Reset();
		// Both resets come first, and the newest entry in reports is then the one made below.
		GameServer.Reset();
		new GameObject("console").AddComponent<DebugConsole>();
		var printer = new GameObject("printer").AddComponent<Boot_Prefab_PrintTexture>();
		Program.Run(0.1f);
		// Two textures are loaded so that the listing shows them, each 1x1.
		Resources.Load<Texture2D>("Landing/bg");
		Resources.Load<Texture>("icon");
		Debug.LogError("stage 3 failed");
		printer.PrintTextures();
		DebugConsole.ReportToServer(false);

		string report = (string)GameServer.reports[GameServer.reports.Count - 1];
		Assert.Contains("[Screenshot Taken]", report);
		Assert.Contains("Error: stage 3 failed", report);
		// NUM_PRINT labels the listing. The count 2 and the two names with their sizes follow, one
		// per line.
		Assert.Contains("Textures #" + Boot_Prefab_PrintTexture.NUM_PRINT + ": 2\nbg 1x1\nicon 1x1", report);
	}
}
