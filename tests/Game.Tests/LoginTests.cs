/*
 * Boots the whole game and drives the landing screen with taps. It checks sign-in, the world map
 * and the bundle hashes the patcher records in BundleInfo.json. Dispose reboots after each test,
 * and each test resets game data before Program.Boot. The long test chains several boots on one
 * data folder: a WeChat sign-in; a restart that patches and signs in again; a restart after the
 * served zip changes; one more restart that must not rewrite the zip; and an email sign-in with
 * the server folder deleted.
 */
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LoginTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void TouchToStartSignsInAndOpensTheWorldMap() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		// On a fresh game, a tap on the background signs in with QQ, as account 100001.
		Program.Execute("tap background_GO");

		string screen = Program.Screen();
		Assert.Contains("WORLDMAP_WORLD_MAP", screen);
		// The expected header keeps two spaces between the name, the level and the figures.
		Assert.Contains("\"Hero  Lv.12  18/30\"", screen);
		Assert.DoesNotContain("LANDING_START", screen);
		Assert.Equal("QQ", AccountManager.GetSocialType());
		Assert.Equal(100001, AccountManager.GetUid());
	}

	[Fact]
	public void SavedAccountsRunThePatcherAndSignInAgainOnTheNextStartWithoutRegistering() {
		PatchTests.ServeZips(("landing.zip", "landing.txt", "patched", null));
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap touchToStart_wechat_Btn");
		Assert.Equal("WeChat", AccountManager.GetSocialType());

		// the next start downloads the changed bundle and keeps its hash, then signs in
		PlayerDataTests.Reboot();
		Program.Boot();
		// Set after each Boot and before the tap that starts sign-in, so this run uses the local
		// patch server.
		Core.Config.Patch_Server_URL = PatchServer.url;
		var landing = Object.FindObjectOfType<Landing_TouchScreenToStartView>();
		// With a saved WeChat account, the QQ button is hidden.
		Assert.False(landing.touchToStart_qq_Btn.gameObject.activeSelf);
		Program.Execute("tap background_GO");
		Assert.Contains("WORLDMAP_WORLD_MAP", Program.Screen());
		Assert.Equal("WeChat", TencentManager.loginType.ToString());
		// The lowercase hex MD5 of the served zip must match the entry BundleInfo.json keeps for
		// it.
		string md5 = System.Convert.ToHexString(MD5.HashData(File.ReadAllBytes(Path.Combine(PatchServer.folder, "landing.zip")))).ToLowerInvariant();
		Assert.Contains("\"landing.zip\":\"" + md5 + "\"", File.ReadAllText(Path.Combine(Application.persistentDataPath, "BundleInfo.json")));

		// an updated bundle is downloaded once and its new hash kept
		string data = Application.persistentDataPath;
		PatchTests.ServeZips(("landing.zip", "landing.txt", "changed", null));
		Application.persistentDataPath = data;
		PlayerDataTests.Reboot();
		Program.Boot();
		Core.Config.Patch_Server_URL = PatchServer.url;
		Program.Execute("tap background_GO");
		md5 = System.Convert.ToHexString(MD5.HashData(File.ReadAllBytes(Path.Combine(PatchServer.folder, "landing.zip")))).ToLowerInvariant();
		Assert.Contains("\"landing.zip\":\"" + md5 + "\"", File.ReadAllText(Path.Combine(Application.persistentDataPath, "BundleInfo.json")));
		// The zip's write time is taken now. After one more boot with an unchanged hash, the same
		// time shows the zip was not downloaded again.
		var written = File.GetLastWriteTimeUtc(Path.Combine(data, "landing.zip"));
		PlayerDataTests.Reboot();
		Program.Boot();
		Core.Config.Patch_Server_URL = PatchServer.url;
		Program.Execute("tap background_GO");
		Assert.Contains("WORLDMAP_WORLD_MAP", Program.Screen());
		Assert.Equal(written, File.GetLastWriteTimeUtc(Path.Combine(data, "landing.zip")));

		// with no patch server the start still signs in
		PlayerDataTests.ResetGame();
		// With the server folder gone, an email account is added and saved as account 0; tapping
		// must still reach the world map.
		Directory.Delete(PatchServer.folder, true);
		AccountManager.AddNewEmailAccount("hero@example.com", "secret", () => { }, () => Assert.Fail("refused"));
		AccountManager.SaveAccount(0, AccountManager.EMAIL_SOCIAL_TYPE, "hero@example.com");
		Program.Boot();
		Core.Config.Patch_Server_URL = PatchServer.url;
		Program.Execute("tap background_GO");
		Assert.Contains("WORLDMAP_WORLD_MAP", Program.Screen());
	}

	[Fact]
	public void FailedSignInStaysOnTheLandingAndHidesAMissingWeChat() {
		PlayerDataTests.ResetGame();
		// Both providers are removed for this test and added back in finally, so later tests in
		// the collection have them again.
		SignInService.available.Remove("WeChat");
		SignInService.available.Remove("QQ");
		try {
			Program.Boot();
			Program.Execute("tap touchToStart_wechat_Btn");
			var landing = Object.FindObjectOfType<Landing_TouchScreenToStartView>();
			Assert.False(landing.touchToStart_wechat_Btn.gameObject.activeSelf);

			Program.Execute("tap background_GO");
			Assert.DoesNotContain("WORLDMAP_WORLD_MAP", Program.Screen());
			// After the failed sign-in, the background keeps its click handler so it can be tapped
			// again, and no social type is recorded.
			Assert.NotNull(landing.background_GO.onClick);
			Assert.Equal("", AccountManager.GetSocialType());
		} finally {
			SignInService.available.Add("QQ");
			SignInService.available.Add("WeChat");
		}
	}
}
