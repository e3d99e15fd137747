/*
 * Signs in through TencentManager with a given login type, then checks what SignInService and
 * TencentPlatformAPI record or return. This covers the login log line, heartbeats, the friend and
 * own profiles, the share strings, the privacy policy and logout. Each test starts from a reset
 * game and reboots afterwards.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TencentPlatformTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// <summary>
	/// The 0.2 s run lets the login complete before the manager is returned.
	/// </summary>
	static TencentManager SignIn(TencentManager.TC_LoginType type) {
		PlayerDataTests.ResetGame();
		TencentManager.Instance.TC_Login(type, TencentManager.STATE_LOGIN);
		Program.Run(0.2f);
		return TencentManager.Instance;
	}

	[Fact]
	public void SignedInPlayerBeatsSharesReadsThePolicyAndSeesFriends() {
		var log = new StringWriter();
		var stderr = System.Console.Error;
		// Standard error is captured only around the sign-in, where the TLog line is written. It
		// is restored in finally, so a failing login does not leave it redirected.
		System.Console.SetError(log);
		TencentManager manager;
		try {
			manager = SignIn(TencentManager.TC_LoginType.QQ);
		} finally {
			System.Console.SetError(stderr);
		}
		Assert.Contains("[TLog] login QQ qq-device-player", log.ToString());

		// Two heartbeat intervals after login give a count of 3 for this device player.
		Program.Run(Core.Config.heartBeatInterval * 2);
		Assert.Equal(3, SignInService.heartbeats["qq-device-player"]);

		List<TencentProfile> friends = null;
		TencentPlatformAPI.GetTencentFriendsProfile(list => friends = list);
		// The friends come back as Ally then Rival, each with a picture URL.
		Assert.Equal(new[] { "Ally", "Rival" }, friends.ConvertAll(f => f.nickName));
		Assert.Equal("http://localhost/pictures/ally.png", friends[0].profileUrl);
		TencentProfile me = null;
		TencentPlatformAPI.GetTencentProfile(p => me = p);
		Assert.Equal("Hero", me.nickName);

		manager.TC_ShareImageToTencent("Cleared!", "", "http://localhost/game", 0, "QQ", TencentManager.ShareType.TC_FRIEND_ZONE_SHARE, TencentManager.STATE_SHARE_IMAGE);
		Program.Run(0.2f);
		// The recorded share line holds the login type, the target, the text and the saved image
		// path, in that order.
		Assert.Equal("QQ qzone Cleared! " + Application.persistentDataPath + "/share.png", SignInService.shared[0]);

		string page = null;
		manager.GetPrivacyPolicy(1, text => page = text);
		Assert.StartsWith("Privacy policy", page);
	}

	[Fact]
	public void WeChatFriendsAndSharesTakeTheirOwnFormAndLogoutStopsTheHeartbeat() {
		TencentManager manager = SignIn(TencentManager.TC_LoginType.WeChat);
		List<TencentProfile> friends = null;
		TencentPlatformAPI.GetTencentFriendsProfile(list => friends = list);
		Assert.Equal("http://localhost/pictures/rival.png", friends[1].profileUrl);

		// A normal share records the friend target and the icon name in place of an image path.
		manager.TC_ShareToTencent("Join me", "", "http://localhost/game", "icon.png", 0, "WeChat", TencentManager.ShareType.TC_NORMAL_SHARE, TencentManager.STATE_SHARE);
		Assert.Equal("WeChat friend Join me icon.png", SignInService.shared[0]);

		// After logout the beat count holds over two more intervals, and StartHeartBeat reads
		// false.
		manager.TC_Logout();
		int beats = SignInService.heartbeats["wechat-device-player"];
		Program.Run(Core.Config.heartBeatInterval * 2);
		Assert.Equal(beats, SignInService.heartbeats["wechat-device-player"]);
		Assert.False(manager.StartHeartBeat);
	}
}
