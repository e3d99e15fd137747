/*
 * Resets engine and game state between tests, then checks how a sign-in answer from the game
 * server becomes the player's data and which sign-ins the server refuses. Reboot clears only the
 * boot flags, the selected deck and the tutorial mode. ResetGame also wipes prefs, server, sign-in
 * and cached player data.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PlayerDataTests : System.IDisposable {
	/// A new engine with the boot's flags down, so the program boots again; the player's prefs,
	/// the server and the sign-in stay.
	internal static void Reboot() {
		EngineHost.Reset();
		// These are static fields that outlive EngineHost.Reset, so they are cleared by hand.
		BootLoader.missionCompleted = BootLoader.waitStandyBy = BootLoader.coreLoaded = BootLoader.landingLoaded = false;
		GameDataController.selectedDeckIndex = 0;
		// A new start: the tutorial mode off until the start turns it on.
		typeof(TutorialController).GetField("_tutorialMode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
	}

	/// <summary>
	/// xUnit calls this after each test, so the next test in the shared collection boots from
	/// scratch.
	/// </summary>
	public void Dispose() {
		Reboot();
	}

	internal static void ResetGame() {
		Reboot();
		PlayerPrefs.DeleteAll();
		GameServer.Reset();
		SignInService.Reset();
		TencentManager.TC_ResetLoginEvent();
		GameDynamicData.data = new GameDynamicData();
		ServerCom.user = null;
		// A new device: no tutorial step kept.
		TutorialController.StepBack(TutorialController.currentStepIndex);
	}

	static Dictionary<string, string> SignIn(string socialType) {
		TencentLoginData login = SignInService.Login(socialType);
		return new Dictionary<string, string> { { "openId", login.openId }, { "openKey", login.openKey } };
	}

	[Fact]
	public void LoginAnswerBuildsThePlayerWithCardsTeamsFriendsAndItems() {
		ResetGame();
		User user = null;
		// The callbacks have to run before Login returns, because user is read straight after. A
		// failure fails the test with the server's message.
		ServerCom.Login("QQ", SignIn("QQ"), u => user = u, error => Assert.Fail(error));

		Assert.Equal("Hero", user.name);
		Assert.Equal(1, user.attribute);
		Assert.Equal(18, user.currentStamina);
		Assert.Equal(18, GameDynamicData.data.userInfo.stamina);
		Assert.Equal(30, GameDynamicData.data.userInfo.maxStamina);
		Assert.Equal(340, user.accumulativeLevelExp);
		Assert.Equal(60, user.inventory.maxCapacity);
		Assert.NotEmpty(user.session);

		Card top = user.inventory.cards[1];
		Assert.Equal(650, top.totalHp);
		Assert.Equal(3, top.skillLevel);
		Assert.True(top.bookmark);
		Card low = user.inventory.cards[2];
		// This is integer arithmetic: 900 * 3 = 2700, which divided by 19 truncates to 142, giving
		// 642.
		Assert.Equal(500 + 900 * 3 / 19, low.totalHp);
		Assert.Equal(150 + 20 * 3, low.sellPrice);
		Assert.False(low.viewed);
		Assert.Equal(top.cardId, user.helperCard.cardId);

		// The two are the same instance, not an equal copy: team slots hold the inventory's own
		// card objects. A slot left empty is absent from the map.
		Assert.Same(low, user.teams[0].cards[1]);
		Assert.False(user.teams[0].cards.ContainsKey(2));
		Assert.Same(user.inventory.cards[1], user.teams[2].cards[0]);
		Assert.Equal(3, user.items["1001"]);

		Helper ally = user.friends[0];
		Assert.Equal("Ally", ally.name);
		Assert.Equal(2, ally.attribute);
		Assert.True(ally.newMessage);
		Assert.Equal(500 + 900 * 14 / 19, ally.helperCard.totalHp);
	}

	[Fact]
	public void ServerRefusesAWrongTokenAndASecondAccount() {
		ResetGame();
		string refused = null;
		// The right id with a wrong key is refused.
		ServerCom.Login("QQ", new Dictionary<string, string> { { "openId", "qq-device-player" }, { "openKey", "guess" } }, u => Assert.Fail("signed in"), e => refused = e);
		Assert.Equal("sign-in refused", refused);

		ServerCom.Login("QQ", SignIn("QQ"), u => { }, e => Assert.Fail(e));
		refused = null;
		// Once one social type has signed in, the server refuses a second type for this player.
		ServerCom.Login("WeChat", SignIn("WeChat"), u => Assert.Fail("signed in"), e => refused = e);
		Assert.Equal("account not bound to this player", refused);
	}
}
