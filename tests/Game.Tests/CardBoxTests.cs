/*
 * Drives the card box views against the game server's JSON state: the helper pick, the footer,
 * sorting and filtering, and a list cell reused for new items. It also covers sale, teams, a full
 * box, upgrade and evolve. Most tests sign in through WorldMapTests.SignIn, some with a hook that
 * edits the server state first. They then tap through views and check both the screen dump and the
 * server's record. Dispose reboots after each test.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class CardBoxTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// <summary>
	/// The server's own user record, indexed anew on each access. Asserts on it see what a request
	/// wrote, apart from the client's ServerCom.user copy.
	/// </summary>
	static JsonData ServerUser {
		get { return GameServer.state["user"]; }
	}

	[Fact]
	public void HelperPickListsTheFriendsHelperCardsAndHandsOnTheOneTapped() {
		WorldMapTests.SignIn();
		Card picked = null;
		// Overwrites the static handler for the select-helper step with one that keeps the chosen
		// card, so the card the tap hands on can be checked.
		ControlCardSelectHelper.dictHelperSelectState[Card.Monster.Steps.STEP2_SELECT_HELPER] = () => picked = Managers.LobbyScene.selectedCard;
		ViewController.SwitchView(ViewIndex.INVENTORY_HELPERSELECTION);
		Program.Run(1);
		Assert.Contains("\"Lv.15\"", Program.Screen());
		// Find returns null for a second item, so exactly one helper card is listed.
		Assert.Null(GameObject.Find("ListView[Item 1]"));

		Program.Execute("tap ListView[Item 0]");
		Assert.Equal(9001, picked.cardId);
		Assert.True(picked.isHelperCard);
		Assert.Equal("Aqua Hound", picked.cardName);
	}

	[Fact]
	public void FooterSwitchesFromTheWorldMapToTheCardBoxAndTheTeamsAndIsHiddenOnTheLanding() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Assert.Null(Program.FindActive("inventoryBtn"));

		Program.Execute("tap background_GO");
		// Closes the day's sign-in dialog before the footer is used; tap Left closes that dialog
		// in CalendarTests too.
		Program.Execute("tap Left");
		Program.Execute("tap inventoryBtn");
		Assert.Equal(ViewIndex.INVENTORY_TAB_LIST, ViewController.currentView.viewIdentifier);
		Program.Execute("tap teamBtn");
		Assert.Equal(ViewIndex.TEAM_SELECTION_MULTI, ViewController.currentView.viewIdentifier);
		Program.Execute("tap worldMapBtn");
		Assert.Equal(ViewIndex.WORLDMAP_WORLD_MAP, ViewController.currentView.viewIdentifier);
	}

	static string BotText(int item) {
		// Find sees only active objects, so an absent or hidden item throws here instead of giving
		// empty text.
		return GameObject.Find("ListView[Item " + item + "]").GetComponent<GridViewDataCardIcon>().addOn.BotText_TC.text;
	}

	[Fact]
	public void CardBoxListsTheCardsSortedAndFilteredAndATappedCardShowsItsOptionsAndFigures() {
		WorldMapTests.SignIn();
		Program.Execute("tap inventoryBtn");
		Assert.Equal(new[] { "Lv.MAX", "Lv.4", "Lv.1" }, new[] { BotText(0), BotText(1), BotText(2) });

		Program.Execute("tap sort_Btn");
		Assert.Contains("\"HP\"", Program.Screen());
		// After the sort, the second item's label shows its HP figure in place of its level.
		Assert.Equal("642_HP_VALUE", BotText(1));

		Program.Execute("tap menuBtn_R");
		Program.Execute("tap Fire");
		Program.Execute("tap confirm_Button");
		// The Fire filter leaves two items. The static filter is then cleared directly, not
		// through the view, and the rest of the test expects the full list.
		Assert.Null(GameObject.Find("ListView[Item 2]"));
		Assert.Equal("100_HP_VALUE", BotText(0));
		InventoryFilter.Clear();

		Program.Execute("tap sort_Btn");
		Program.Execute("tap ListView[Item 1]");
		string screen = Program.Screen();
		Assert.Contains("title_TC \"Aqua Hound\"", screen);
		Assert.Contains("atk_TC \"260\"", screen);
		Assert.Contains("rank_TM \"Rank 12\"", screen);
		Program.Execute("tap exit");
		Assert.DoesNotContain("Aqua Hound", Program.Screen());
	}

	[Fact]
	public void ACellSetAgainShowsOnlyItsNewIconAndSetupRefreshesIt() {
		WorldMapTests.SignIn();
		// Each item set replaces the cell's icon. After four sets the cell must hold one inactive
		// MenuIcon and one CardIcon, not one of each per set. GetComponentsInChildren(true) counts
		// inactive children, while the plain call counts only active ones.
		var cell = new GameObject("cell").AddComponent<GridViewDataCardIcon>();
		cell.item = new DataCardIcon(DataCardIcon.Type.ADD);
		cell.item = new DataCardIcon(DataCardIcon.Type.REMOVE);
		Card card = ServerCom.user.inventory.cards[2];
		cell.item = new DataCardIcon(ServerCom.user.inventory.cards[1]);
		cell.item = new DataCardIcon(card);
		Program.Run(0.1f);
		Assert.Single(cell.GetComponentsInChildren<MenuIcon>(true));
		Assert.Empty(cell.GetComponentsInChildren<MenuIcon>());
		Assert.Single(cell.GetComponentsInChildren<CardIcon>(true));

		// The level changes on the card object itself, so Setup must re-read the card for the
		// label to follow.
		card.level = 5;
		cell.Setup();
		Assert.Equal("Lv.5", cell.addOn.BotText_TC.text);
		cell.item = new DataCardIcon(DataCardIcon.Type.UNSEEN);
		cell.item = null;
		Assert.Empty(cell.GetComponentsInChildren<MenuIcon>());
	}

	[Fact]
	public void SaleOfThePickedCardsAddsTheirCoinsAndTakesThemFromTheBox() {
		WorldMapTests.SignIn();
		Program.Execute("tap inventoryBtn");
		// Enters the picking for sale; the first card's sale price, 100, then shows.
		Program.Execute("tap menuBtn_L");
		Program.Execute("tap ListView[Item 0]");
		Assert.Contains("sellPrice_TC \"100\"", Program.Screen());

		Program.Execute("tap menuBtn_R");
		Program.Execute("tap Left");
		// Both the server record and the client copy must hold 12600. That is the 12500 coins also
		// seen in the upgrade's cost line, plus the 100 the sold card fetches.
		Assert.Equal(12600, (int)ServerUser["coin"]);
		Assert.Equal(12600, ServerCom.user.coin);
		Assert.Equal(3, ServerUser["cards"].Count);
		Assert.Null(GameObject.Find("ListView[Item 1]"));
		Assert.Contains("sellCount_TC \"0\"", Program.Screen());
	}

	[Fact]
	public void TeamsSetInTheTeamViewAreKeptByTheServerAndShownAfterARestart() {
		WorldMapTests.SignIn();
		Program.Execute("tap teamBtn");
		Program.Execute("tap team_3");
		Program.Execute("tap ListView[Item 2]");
		Program.Execute("tap ListView[Item 0]");	// the leader stays
		Program.Execute("tap menuBtn_R");
		// The first team stays as it was, and only the third team's second entry changes. Each
		// team is compared as its JSON text.
		Assert.Equal("[1,2,0,0,0]", ServerUser["teams"][0].ToJson());
		Assert.Equal("[1,3,0,0,0]", ServerUser["teams"][2].ToJson());

		PlayerDataTests.Reboot();
		Program.Boot();
		Program.Execute("tap background_GO");
		Program.Execute("tap teamBtn");
		Program.Execute("tap team_3");
		Assert.Equal("2", GameObject.Find("ListView[Item 2]").GetComponent<GridViewDataCardIcon>().addOn.topText_TC.text);
		// After the restart, the team slot and the inventory must hold the same Card object,
		// checked by reference.
		Assert.Same(ServerCom.user.inventory.cards[3], ServerCom.user.teams[2].cards[1]);
	}

	[Fact]
	public void AFullBoxStopsTheHelperPickAndOffersTheShopsExtensionOrTheSaleOrOnlyTheExtension() {
		// The hook lowers the server's box capacity to 3 before sign-in, and the signed-in box is
		// expected to exceed it.
		WorldMapTests.SignIn(() => ServerUser["inventoryCapacity"] = 3);
		ViewController.SwitchView(ViewIndex.INVENTORY_HELPERSELECTION);
		Program.Run(1);
		Assert.Contains("GENERAL_BOXFULL", Program.Screen());
		Program.Execute("tap IDS_KR_POPUP_INVENTORYCARD_BUTTON02");
		Assert.Equal(ViewIndex.INVENTORY_SELL, ViewController.currentView.viewIdentifier);
		Assert.DoesNotContain("GENERAL_BOXFULL", Program.Screen());

		Program.Execute("tap inventoryBtn");
		Program.Execute("tap IDS_KR_POPUP_INVENTORYCARD_BUTTON01");
		Assert.Equal(ViewIndex.SHOP_MENU, ViewController.currentView.viewIdentifier);
		Assert.DoesNotContain("LoadingIndicatorView", Program.Screen());

		// With two more cards placed in the third team, the prompt is expected without its
		// box-full text. Its Middle button must run the callback passed in.
		bool back = false;
		ServerCom.user.teams[2].cards[0] = ServerCom.user.inventory.cards[3];
		ServerCom.user.teams[2].cards[1] = ServerCom.user.inventory.cards[4];
		new InventoryRequire(() => back = true);
		Program.Run(0.1f);
		Assert.DoesNotContain("GENERAL_BOXFULL", Program.Screen());
		Program.Execute("tap Middle");
		Assert.True(back);
	}

	[Fact]
	public void UpgradeForecastsTheCardFedThePicksAndTheServerRaisesItsLevelAsTheResultsShow() {
		WorldMapTests.SignIn();
		Program.Execute("tap inventoryBtn");
		Program.Execute("tap ListView[Item 1]");
		Program.Execute("tap Upgrade");
		Program.Execute("tap slot1");
		Program.Execute("tap ListView[Item 0]");
		Assert.Contains("exp_TC \"500\"", Program.Screen());
		Program.Execute("tap menuBtn_R");
		Assert.Contains("lv_new_data_TC \"6\"", Program.Screen());
		Assert.Contains("cost_TC \"500 / 12500\"", Program.Screen());

		Program.Execute("tap menuBtn_R");
		// On the server the fed card is gone and the coins fall by the forecast cost: 12500 − 500
		// = 12000.
		JsonData card = ServerUser["cards"][1];
		Assert.Equal(800, (int)card["exp"]);
		Assert.Equal(6, (int)card["level"]);
		Assert.Equal(3, ServerUser["cards"].Count);
		Assert.Equal(12000, (int)ServerUser["coin"]);
		Assert.Contains("hp_plus_data_TC \"94\"", Program.Screen());

		Program.Execute("tap clickDection_Btn");
		string screen = Program.Screen();
		Assert.Contains("monsterLevel_TC \"Lv.6\"", screen);
		// The new HP is the 642 shown for this same item in the sort test, plus the forecast 94:
		// 642 + 94 = 736.
		Assert.Contains("monsterHP_TC \"736 (+94)\"", screen);
		Program.Execute("tap wholeScreen");
		Assert.Equal(ViewIndex.INVENTORY_UPGRADE, ViewController.currentView.viewIdentifier);
		Assert.Contains("lv_origin_data_TC \"6\"", Program.Screen());
	}

	[Fact]
	public void EvolveRefusesACardWithoutItsMaterialsOrBelowItsTopLevelAndEvolvesOneWithThem() {
		// The hook puts the first server card at level 9, one short of the level 10 the evolve
		// below accepts.
		WorldMapTests.SignIn(() => ServerUser["cards"][0]["level"] = 9);
		Program.Execute("tap inventoryBtn");
		Program.Execute("tap ListView[Item 1]");
		Program.Execute("tap Evolve");
		Program.Execute("tap button01");
		Assert.Contains("\"IDS_WK13_CBODY_SEL_UPGRADE_MONSTER\"", Program.Screen());

		Program.Execute("back");
		Program.Execute("tap ListView[Item 0]");
		Program.Execute("tap Evolve");
		Assert.Contains("materials_TC \"Ember Seed\"", Program.Screen());
		Program.Execute("tap button01");
		Assert.Contains("\"the card is not at its top level\"", Program.Screen());
		Assert.Equal(1, (int)ServerUser["cards"][0]["monsterId"]);

		// Set straight in the server state without a restart; the next tap's request is expected
		// to see level 10.
		ServerUser["cards"][0]["level"] = 10;
		Program.Execute("tap button01");
		Program.Run(2);
		Assert.Equal(2, (int)ServerUser["cards"][0]["monsterId"]);
		Assert.Equal(3, ServerUser["cards"].Count);
		Assert.Equal(ViewIndex.INVENTORY_TAB_LIST, ViewController.currentView.viewIdentifier);
		Assert.Contains("title_TC \"Aqua Hound\"", Program.Screen());
		Assert.Contains("level_TC \"1\"", Program.Screen());
	}
}
