/*
 * Boots a signed-in player with a set number of diamonds onto the shop. Each purchase is checked
 * against both the game server's user record and the player's cached data. Diamond buying fails
 * unless Store.PayNextPurchase was called first. Draws add server-picked cards whose monster must
 * be one of the allowed ids.
 */
using LitJson;
using Xunit;

[Collection("engine")]
public class ShopTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// The game signed in (the day's calendar claimed already), on the shop reached by the footer,
	/// the player holding the diamonds.
	static void OpenShop(int diamonds) {
		PlayerDataTests.ResetGame();
		GameServer.state["user"]["diamond"] = diamonds;
		// This is whole days since the Unix epoch in UTC, truncated by the integer cast.
		GameServer.state["sevenDays"]["lastClaimDay"] = (int)(System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400);
		Program.Boot();
		Program.Execute("tap background_GO");
		Program.Execute("tap shopBtn");
	}

	static JsonData ServerUser {
		get { return GameServer.state["user"]; }
	}

	[Fact]
	public void ShopSpendsDiamondsOnStaminaBoxAndFriendSlotsAndRefusesFullStamina() {
		OpenShop(7);
		Assert.Contains("\"Recover Stamina: 1 diamond(s) (18/30)\"", Program.Screen());

		Program.Execute("tap ListView[Item 1]");
		Program.Execute("tap ListView[Item 2]");
		// The three purchases cost three diamonds in all (7 to 4). Stamina fills to 30 and
		// inventory capacity rises from 60 to 65.
		Program.Execute("tap ListView[Item 3]");
		string screen = Program.Screen();
		Assert.Contains("\"Buy Diamonds (4 held)\"", screen);
		Assert.Contains("(30/30)\"", screen);
		Assert.Contains("(65 slots)\"", screen);
		Assert.Contains("(55 slots)\"", screen);
		Assert.Equal(4, (int)ServerUser["diamond"]);
		Assert.Equal(65, ServerCom.user.inventory.maxCapacity);

		// Buying stamina again at full is refused before any diamond is taken.
		Program.Execute("tap ListView[Item 1]");
		Assert.Contains("\"Your stamina is full.\"", Program.Screen());
		Assert.Equal(4, (int)ServerUser["diamond"]);
	}

	[Fact]
	public void TooFewDiamondsOpenTheDiamondMenuWhereTheUnpaidPurchaseFails() {
		OpenShop(0);
		Program.Execute("tap ListView[Item 2]");
		Assert.Contains("\"You do not have enough diamonds.\"", Program.Screen());

		// The refusal dialog's left button leads to the diamond menu.
		Program.Execute("tap Left");
		string screen = Program.Screen();
		Assert.Contains("OVERLAY_GAMEPLAY_DIAMOND_MENU", screen);
		Assert.Contains("\"30 Diamonds\"", screen);
		Assert.Contains("\"$4.99\"", screen);

		Program.Execute("tap ListView[Item 1]");
		// No payment was arranged, so the purchase fails and neither the diamonds nor the capacity
		// change.
		Assert.Contains("\"SHOP_PURCHASE_FAIL\"", Program.Screen());
		Program.Execute("tap Left");
		Assert.Equal(0, ServerCom.user.diamond);
		Assert.Equal(0, (int)ServerUser["diamond"]);
		Assert.Equal(60, (int)ServerUser["inventoryCapacity"]);

		Program.Execute("back");
		Assert.Contains("\"Buy Diamonds (0 held)\"", Program.Screen());

		// the platform's other failures (a network error) reach the diamond menu the same way
		Program.Execute("tap ListView[Item 0]");
		TencentWrapper.Instance.Unity_PurchaseFailWithError("1001");
		Program.Run(0.1f);
		Assert.Contains("\"SHOP_PURCHASE_FAIL\"", Program.Screen());
	}

	[Fact]
	public void APurchaseATestPaysForAddsItsDiamondsAndRunsTheOfferThatWaited() {
		OpenShop(0);
		Program.Execute("tap ListView[Item 2]");
		Program.Execute("tap Left");
		Program.Execute("tap ListView[Item 0]");
		Assert.Contains("\"This is your first purchase. Please confirm you may make it.\"", Program.Screen());

		// Only the next purchase is paid, so the second purchase below fails again.
		Store.PayNextPurchase();
		Program.Execute("tap Left");
		Assert.Contains("\"The purchase is complete.\"", Program.Screen());
		// After the pack, the capacity offer that sent the player to the diamond menu runs without
		// another tap. Capacity reaches 65 and 5 diamonds remain.
		Assert.Equal(5, ServerCom.user.diamond);
		Assert.Equal(5, (int)ServerUser["diamond"]);
		Assert.Equal(65, (int)ServerUser["inventoryCapacity"]);

		Program.Execute("tap Left");
		Program.Execute("tap ListView[Item 1]");
		Assert.Contains("\"SHOP_PURCHASE_FAIL\"", Program.Screen());
		Assert.Equal(5, ServerCom.user.diamond);
	}

	[Fact]
	public void DrawsTakeTheirPriceAndAddTheCardsTheServerPicksByTheOddsToTheResults() {
		OpenShop(7);
		Program.Execute("tap ListView[Item 4]");
		Program.Execute("tap ListView[Item 0]");
		Assert.Contains("SHOP_DRAWCARDS_RESULT", Program.Screen());
		// The draw took 5 of the 7 diamonds, and the new card is the fifth in the server's list.
		Assert.Equal(2, (int)ServerUser["diamond"]);
		Assert.Contains((int)ServerUser["cards"][4]["monsterId"], new[] { 1, 2, 3 });

		Program.Execute("tap touchDectection");
		Program.Execute("tap ListView[Item 2]");
		Program.Execute("tap Left");
		Assert.Contains("\"No.2\"", Program.Screen());
		Assert.Equal("1001,0", (string)ServerUser["items"][0]);
		Assert.Equal(11500, (int)ServerUser["coin"]);
		Assert.Equal(6, ServerCom.user.inventory.cards.Count);

		Program.Execute("tap touchDectection");
		Program.Execute("tap ListView[Item 1]");
		Program.Execute("tap LUCKYDRAW_FRIEND_MUILT");
		Program.Execute("tap Left");
		// The multiple friend draw is refused for lack of points, while the single one below goes
		// through.
		Assert.Contains("\"You do not have enough friend points.\"", Program.Screen());
		Program.Execute("tap Left");
		Program.Execute("tap ListView[Item 1]");
		Program.Execute("tap LUCKYDRAW_FRIEND_SINGLE");
		Program.Execute("tap Left");
		Assert.Contains("DRAWCARD_FRIEND_DRAW", Program.Screen());
		Program.Execute("tap Finger(Clone)");
		Assert.Contains("SHOP_DRAWCARDS_RESULT", Program.Screen());
		Assert.Equal(20, (int)ServerUser["friendPoint"]);
		// The friend draw's card is the seventh card in the server's list.
		Assert.Contains((int)ServerUser["cards"][6]["monsterId"], new[] { 3, 1 });

		Program.Execute("tap inventoryBtn");
		Program.Execute("back");
		Program.Execute("tap touchDectection");
		Program.Execute("back");
		// After going to the inventory and back, then leaving the results, card icons still show.
		Assert.Contains("CardIcon(Clone)", Program.Screen());
	}
}
