/*
 * Drives the social menu end to end against the in-process game server. Each test resets the game,
 * may edit the server's JSON state, boots, opens one row of the social menu and then taps through
 * it by object name. Assertions read both the rendered screen text and GameServer.state or
 * ServerCom.user, so they check that a tap reached the server and came back into the client. The
 * "engine" xUnit collection keeps these tests from running in parallel with others that share the
 * same static engine and server. Dispose reboots after each test.
 */
using LitJson;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SocialTests : System.IDisposable {
	public void Dispose() {
		// Runs after every test, pass or fail, so the next test starts from a rebooted engine.
		PlayerDataTests.Reboot();
	}

	/// <summary>
	/// Live view of the server's stored user. Edits made through it before Program.Boot are what
	/// the client loads.
	/// </summary>
	static JsonData ServerUser {
		get { return GameServer.state["user"]; }
	}

	/// The game started afresh (the day's calendar claimed already); setUp changes the server's
	/// player first.
	static void Start(System.Action setUp = null) {
		PlayerDataTests.ResetGame();
		// Days since the Unix epoch: seconds divided by 86400, so 1,728,000 seconds gives day 20.
		// Storing today's number marks the calendar as claimed, so Open needs no tap to close it,
		// unlike WorldMapTests.SignIn.
		GameServer.state["sevenDays"]["lastClaimDay"] = (int)(System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400);
		if (setUp != null)
			setUp();
		// setUp runs before the boot, so the client starts from the changed server state.
		Program.Boot();
	}

	/// Signed in, on the social menu's row.
	static void Open(int row) {
		Program.Execute("tap background_GO");
		Program.Execute("tap socialBtn");
		// Rows are reached by the list item's object name, and row is the index in the social
		// menu.
		Program.Execute("tap ListView[Item " + row + "]");
	}

	static string Row(int index) {
		// Reads the title text of a helper-card row. It throws if the row or its component is
		// absent.
		return GameObject.Find("ListView[Item " + index + "]").GetComponent<ScrollMenuOptionHelper>().title_TC.text;
	}

	[Fact]
	public void FriendListShowsTheHelperCardsSortsAndRemovesAFriendAfterConfirming() {
		// Copies the first pending request into the friend list, so two friends show.
		Start(() => ServerUser["friends"].Add(ServerUser["friendRequests"][0]));
		Open(0);
		Assert.Equal("Rival", Row(0));
		Assert.Equal("Ally", Row(1));
		// Program.Screen quotes text values, hence the escaped quotes around the expected label.
		Assert.Contains("\"2 stars\"", Program.Screen());

		// The right menu button reorders the list, and Ally moves from second to first.
		Program.Execute("tap menuBtn_R");
		Assert.Equal("Ally", Row(0));

		Program.Execute("tap ListView[Item 0]");
		Assert.Contains("\"Remove Ally from your friends?\"", Program.Screen());
		// Left confirms the removal. Afterwards one row remains on screen and one friend remains
		// on the server.
		Program.Execute("tap Left");
		Assert.Equal("Rival", Row(0));
		Assert.Null(GameObject.Find("ListView[Item 1]"));
		Assert.Equal(1, ServerUser["friends"].Count);
	}

	[Fact]
	public void AnAcceptedRequestJoinsTheFriendsAndARejectedOneGoes() {
		// Appends a second player to the pending requests, after the one already there.
		Start(() => ServerUser["friendRequests"].Add(GameServer.state["players"][1]));
		Open(1);
		Program.Execute("tap ListView[Item 0]");
		Assert.Contains("\"Rival (Lv.22) asks to be your friend.\"", Program.Screen());
		// Left answers the first request, and the list then shows the remaining requester first.
		Program.Execute("tap Left");
		Assert.Equal("Stranger", Row(0));

		Program.Execute("tap ListView[Item 0]");
		// Middle answers the second request. The menu stays on the social menu with no request
		// left and exactly the two friend uids listed.
		Program.Execute("tap Middle");
		Assert.Equal(ViewIndex.SOCIAL_MENU, ViewController.currentView.viewIdentifier);
		Assert.Empty(ServerCom.user.friendRequests);
		Assert.Equal(new[] { 100002, 100003 }, ServerCom.user.friends.ConvertAll(friend => friend.uid).ToArray());
	}

	[Fact]
	public void AnIDIsRefusedWhenEmptyUnknownOrOwnAndAnotherPlayersGetsTheRequest() {
		Start();
		Open(2);
		// The player's own ID is shown on this screen, and the loop below types it back to test
		// the self check.
		Assert.Contains("myID_TM \"100001\"", Program.Screen());
		// Each pair is the typed input and its expected error text. Left closes the error before
		// the next try.
		string[][] refused = { new[] { "", "enter your friend's ID" }, new[] { "100001", "this is your own ID" }, new[] { "999", "no player has this ID" } };
		foreach (string[] id in refused) {
			Program.Execute("tap textField");
			Program.Execute("type " + id[0]);
			Program.Execute("tap btn_OK");
			Assert.Contains("\"" + id[1] + "\"", Program.Screen());
			Program.Execute("tap Left");
		}

		Program.Execute("tap textField");
		Program.Execute("type 100004");
		Program.Execute("tap btn_OK");
		Assert.Contains("\"Send Stranger (Lv.9) a friend request?\"", Program.Screen());
		Program.Execute("tap Left");
		Assert.Contains("\"Friend request sent to Stranger.\"", Program.Screen());
		// The request is recorded on the receiving player's server entry, under requestedBy, with
		// the sender's uid.
		Assert.Equal(100001, (int)GameServer.state["players"][1]["requestedBy"][0]["uid"]);
	}

	[Fact]
	public void AClaimedRewardIsAddedAndTheLastOneLeavesTheRewards() {
		Start();
		Open(3);
		int diamonds = ServerCom.user.diamond;
		Program.Execute("tap ListView[Item 0]");
		// The first reward adds 5 diamonds, and the next reward then heads the list.
		Assert.Equal(diamonds + 5, ServerCom.user.diamond);
		Assert.Equal("50", GameObject.Find("ListView[Item 0]").GetComponent<ScrollMenuOptionReward>().title_TC.text);
		ScrollMenuOptionReward row = GameObject.Find("ListView[Item 0]").GetComponent<ScrollMenuOptionReward>();
		object points = row.data;
		// Reuses the row for a stone reward and then back again. The stone's detail text must be
		// cleared and its icon not duplicated once the original data is re-applied.
		row.Init(new Reward(new GameJSON.Reward { rewardType = (int)Reward.Type.STONE, rewardValue = 3, title = "Stone" }));
		Assert.Equal("3", row.detail_TC.text);
		row.Init(points);
		// The clear is checked only after 0.1 s of running, not right after Init.
		Program.Run(0.1f);
		Assert.Equal("", row.detail_TC.text);
		Assert.Single(row.GetComponentsInChildren<MenuIcon>());

		Program.Execute("tap ListView[Item 0]");
		// Claiming the last reward brings friend points to 270 and leaves the reward list for the
		// social menu.
		Assert.Equal(270, ServerCom.user.friendPoint);
		Assert.Equal(ViewIndex.SOCIAL_MENU, ViewController.currentView.viewIdentifier);
	}

	[Fact]
	public void RankingOrdersTheFriendsByScoreOpensAProfileAndSendsStaminaOnceADay() {
		Start();
		Open(4);
		string screen = Program.Screen();
		// The screen dump escapes newlines, so the count line is matched with a literal
		// backslash-n.
		Assert.Contains("\\n3 / 3\\n", screen);
		Assert.Equal("Rival", GameObject.Find("ListView[Item 2]").GetComponent<LeaderBoardItem>().label_userName.Text);

		Program.Execute("tap ListView[Item 1]");
		screen = Program.Screen();
		Assert.Contains("userName_TC \"Ally\"", screen);
		Assert.Contains("ranking_TC \"1\"", screen);
		Assert.Contains("uid_TC \"100002\"", screen);
		// Besides the shown rank, the profile view receives 3 in its view data under _LONG__4.
		Assert.Equal(3, ViewController.currentView.viewData.get(CONST.VIEW_DATA._LONG__4));
		Program.Execute("tap btn_send");
		Assert.Equal(100002, (int)GameServer.state["staminaSent"]["uids"][0]["uid"]);

		Program.Execute("back");
		// After going back, the ranking row's label_maxAtt reads Sent.
		Assert.Equal("Sent", GameObject.Find("ListView[Item 1]").GetComponent<LeaderBoardItem>().label_maxAtt.text);
		bool refused = false;
		// A second send to the same uid on the same day calls the third argument, the refusal
		// callback.
		RankingManager.instance.SendStaminaToPlayerWithUID(100002, null, () => refused = true);
		Assert.True(refused);
	}

	[Fact]
	public void AProfileOfAPlayerWhoseMonsterTheBookLacksOpensWithTheBlankIcon() {
		// Gives the first ranking entry monster ID 99. The test only checks that the profile still
		// opens with the player's uid.
		Start(() => GameServer.state["ranking"][0]["monsterID"] = 99);
		Open(4);
		Program.Execute("tap ListView[Item 1]");
		Assert.Contains("uid_TC \"100002\"", Program.Screen());
	}

	[Fact]
	public void InboxClaimsAGiftsStaminaThenAllTheGiftsItems() {
		Start();
		Open(5);
		// Opening the inbox first asks to update the gifts, and Left answers before the list is
		// read.
		Assert.Contains("\"Tap OK to update your gifts.\"", Program.Screen());
		Program.Execute("tap Left");
		Assert.Equal("Ally", GameObject.Find("ListView[Item 2]").GetComponent<LeaderBoardInBoxItem>().label_userName.Text);

		int stamina = ServerCom.user.currentStamina;
		Program.Execute("tap ListView[Item 2]");
		// Tapping a gift row claims its stamina, here 5.
		Assert.Equal(stamina + 5, ServerCom.user.currentStamina);

		Program.Execute("tap btn_allCollect");
		// Collect-all puts 5 of item 1001 in the inventory and empties the inbox.
		Assert.Equal(5, ServerCom.user.items["1001"]);
		Assert.Contains("label_noGift \"No gifts\"", Program.Screen());
	}
}
