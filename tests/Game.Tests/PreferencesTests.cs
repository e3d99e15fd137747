/*
 * Boots the signed-in game onto a row of the preferences menu and checks what each view shows and
 * what it sends to the game server. OpenPreference resets everything, boots and taps through the
 * main menu. Each test then drives the screen with Program.Execute and reads it back through
 * Program.Screen or the server's user record.
 */
using LitJson;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PreferencesTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// The game signed in, on the preference view of the main menu's row.
	static void OpenPreference(int row) {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");
		Program.Execute("tap preferenceBtn");
		// The row is the item's index in the preferences list view.
		Program.Execute("tap ListView[Item " + row + "]");
	}

	static JsonData ServerUser {
		// This is read afresh on each use, so an assert sees the server state after the last tap.
		get { return GameServer.state["user"]; }
	}

	[Fact]
	public void ChangeNameSendsTheTypedNameCutToEightAndRefusesAnEmptyOne() {
		OpenPreference(0);
		Assert.Contains("instruction_TM \"Tap here to type a name\"", Program.Screen());

		// Confirming with no name typed changes nothing on the server and leaves the name view
		// open.
		Program.Execute("tap btn_OK");
		Assert.Equal("Hero", (string)ServerUser["name"]);
		Assert.Contains("PREFERENCES_CHANGE_NAME", Program.Screen());

		Program.Execute("tap textField");
		Program.Execute("type Alexandria");
		// Ten letters are typed and eight kept: the field already shows the cut name before it is
		// sent.
		Assert.Contains("instruction_TM \"Alexandr\"", Program.Screen());
		Program.Execute("tap btn_OK");
		Assert.Equal("Alexandr", (string)ServerUser["name"]);
		Assert.Contains("PREFERENCES_MAINMENU", Program.Screen());

		Program.Execute("tap worldMapBtn");
		// The world map header shows the new name, so the player's cached data was updated as well
		// as the server.
		Assert.Contains("\"Alexandr  Lv.12  18/30\"", Program.Screen());
	}

	[Fact]
	public void ContactOpensTheSupportPageOfTheIssueTypeAndNoneForOthers() {
		OpenPreference(5);
		Program.Execute("tap ListView[Item 1]");
		Assert.Equal("http://localhost/helpdesk?type=ACCOUNT_ISSUE", Application.openedURLs[Application.openedURLs.Count - 1]);

		int opened = Application.openedURLs.Count;
		Program.Execute("tap ListView[Item 2]");
		// The count is unchanged because this issue type opens no page.
		Assert.Equal(opened, Application.openedURLs.Count);
	}

	[Fact]
	public void EMailBindingRefusesAMalformedAddressAndKeepsAGoodOneOnBothSides() {
		OpenPreference(1);
		Program.Execute("tap emailField");
		Program.Execute("type hero@example");
		Program.Execute("tap passwordField");
		Program.Execute("type secret1");
		Program.Execute("tap menuBtn_R");
		// The short address is not bound: no account can sign in with it, and the binding view
		// stays open.
		Assert.Null(SignInService.LoginEmail("hero@example", "secret1"));
		Assert.Contains("PREFERENCES_EMAIL_BINDING", Program.Screen());

		Program.Execute("tap emailField");
		Program.Execute("type hero@example.com");
		Program.Execute("tap menuBtn_R");
		Assert.NotNull(SignInService.LoginEmail("hero@example.com", "secret1"));
		// The full address is bound on both sides: it signs in with the typed password, and the
		// server records it as an email account.
		Assert.Equal("hero@example.com", (string)ServerUser["social_name"]);
		Assert.Equal("email", (string)ServerUser["social_type"]);
		Assert.Contains("PREFERENCES_MAINMENU", Program.Screen());
	}

	[Fact]
	public void GalleryShowsTheDecksPicturesInOrderAndATapOpensTheCardOverlayWithItsPreview() {
		OpenPreference(2);
		string screen = Program.Screen();
		Assert.Contains("horizontal_TC \"3 /3\"", screen);
		// Order is checked by position in the screen text.
		Assert.True(screen.IndexOf("number_TC \"No.1\"") < screen.IndexOf("number_TC \"No.2\""));

		Program.Execute("tap ListView[Item 1]");
		screen = Program.Screen();
		Assert.Contains("label_TC \"Preview\"", screen);
		Assert.Contains("title_TC \"Aqua Hound\"", screen);
		Assert.Contains("level_TC \"4\"", screen);
		Program.Execute("tap Preview");
		// The texture named 2 belongs to the second entry tapped above, and the card options view
		// stays closed.
		var preview = Preferences_PictrueBinding_View.BLOW;
		Assert.True(preview.gameObject.activeSelf);
		Assert.Equal("2", preview.picture.material.mainTexture.name);
		Assert.DoesNotContain("CardOptions_View", Program.Screen());
	}

	[Fact]
	public void ManualLeadsFromAChapterToItsPagesAndAPageShowsItsTermsOrItsKey() {
		OpenPreference(3);
		Program.Execute("tap ListView[Item 2]");
		string pages = Program.Screen();
		Assert.Contains("PREFERENCES_GAME_MANUAL_SUB", pages);
		Assert.Contains("label \"Stamina\"", pages);
		Assert.Contains("label \"A_16\"", pages);

		Program.Execute("tap ListView[Item 2]");
		string page = Program.Screen();
		Assert.Contains("PREFERENCES_GAME_MANUAL_CONTENT", page);
		Assert.Contains("Game manual - Stamina", page);
		Assert.Contains("Each floor costs stamina.", page);
	}

	[Fact]
	public void CreditsShowAndTheGameCentreSharesOnThePlatformSignedIn() {
		OpenPreference(7);
		Assert.Contains("PREFERENCES_CREDITS", Program.Screen());

		// This goes back to the menu, then to item 4 and its first entry. The shared text starts
		// with the social type the game signed in with.
		Program.Execute("back");
		Program.Execute("tap ListView[Item 4]");
		Program.Execute("tap ListView[Item 1]");
		Assert.Equal("QQ qzone " + Core.Config.Application_Name + " ", SignInService.shared[0]);
	}
}
