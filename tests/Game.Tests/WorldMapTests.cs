/*
 * Checks the world map and its stages and floors after a sign-in. The tests cover the zone buttons
 * and locks, the stage rows, and stages opening as the server records cleared floors. They also
 * cover entering a floor for its stamina with a helper, and back navigation. SignIn is shared with
 * other test classes, and Dispose reboots after each test.
 */
using Xunit;

[Collection("engine")]
public class WorldMapTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// Signed in, on the world map, the day's calendar closed. arrange, if given, changes the
	/// server's data before the boot.
	internal static void SignIn(System.Action arrange = null) {
		// arrange runs after the reset and before the boot, so the client loads the changed data.
		PlayerDataTests.ResetGame();
		if (arrange != null)
			arrange();
		Program.Boot();
		Program.Execute("tap background_GO");
		// background_GO passes the title screen, and Left closes the calendar.
		Program.Execute("tap Left");
	}

	[Fact]
	public void TheWorldMapShowsAButtonForEachZoneAndAnOpenZoneListsItsStages() {
		SignIn();
		var water = Program.FindActive("WATER").GetComponent<WorldMapZoneButton>();
		var fire = Program.FindActive("FIRE").GetComponent<WorldMapZoneButton>();
		Assert.Equal("Aqua Isles", water.zoneName);
		// A locked zone shows its cloud, and an open one hides it.
		Assert.False(water.cloud_Sprite.gameObject.activeSelf);
		Assert.True(fire.cloud_Sprite.gameObject.activeSelf);
		Assert.Equal("specialIsland", Program.FindActive("SPECIAL").transform.parent.name);

		Program.Execute("tap FIRE");
		// Tapping a locked zone only shows a dialog and stays on the world map.
		Assert.Contains("\"Ember Peaks opens once the stage before it is cleared.\"", Program.Screen());
		Assert.IsType<WorldMap_WorldMap_View>(ViewController.currentView);
		Program.Execute("tap Left");

		Program.Execute("tap WATER");
		Assert.IsType<WorldMap_Stage_View>(ViewController.currentView);
	}

	[Fact]
	public void StageRowsShowTheirBonusAndTimeLimitAndOnlyAnOpenStageListsItsFloors() {
		SignIn();
		Program.Execute("tap SPECIAL");
		Program.Run(2);
		// The expected text stops after the tens digit of the seconds, so it matches whichever
		// second the 2 s run ends on.
		Assert.Contains("\"Ends in 47:59:5", Program.Screen());
		Program.Execute("back");

		Program.Execute("tap WATER");
		// The screen dump indents child text, and the expected string ties the bonus to stage 2's
		// row.
		Assert.Contains("title_TC \"2\"\n              bonus_TC \"Half stamina\"", Program.Screen());
		// Item 2 does not open, so the tap stays on the stage view.
		Program.Execute("tap ListView[Item 2]");
		Assert.IsType<WorldMap_Stage_View>(ViewController.currentView);
		Program.Execute("tap ListView[Item 1]");
		Assert.IsType<WorldMap_Floor_View>(ViewController.currentView);
		Assert.Contains("boss_TC \"Abyss Serpent\"", Program.Screen());
	}

	[Fact]
	public void StagesOpenOneAfterAnotherAsTheServerRecordsTheirFloorsCleared() {
		SignIn();
		GameData data = Singleton.dataStore.m_data;
		// Stage statuses come from the client data built at sign-in.
		Assert.Equal(ScrollMenuOptionStage.Status.CLEAR, data.GetStage(1).status);
		Assert.Equal(ScrollMenuOptionStage.Status.NEW, data.GetStage(2).status);
		Assert.True(data.GetStage(3).isLocked);
		Assert.Equal(ScrollMenuOptionStage.Status.EXTRA, data.GetStage(5).status);
		// Floors of a locked stage cannot be entered.
		Assert.False(data.GetStage(3).floors[5].canAccess);

		GameServer.state["world"]["floors"][2]["cleared"] = true;
		GameServer.state["world"]["floors"][3]["cleared"] = true;
		// Opening and leaving WATER refreshes the data from the server, and data is read again
		// after it.
		Program.Execute("tap WATER");
		Program.Execute("back");
		data = Singleton.dataStore.m_data;
		Assert.Equal(ScrollMenuOptionStage.Status.CLEAR, data.GetStage(2).status);
		Assert.False(data.GetStage(3).isLocked);
		// The fire zone stays locked even so.
		Assert.True(CataloguePtr.instance.zones[(int)Zone.Type.FIRE].isLocked);
	}

	[Fact]
	public void AnOpenFloorGoesToTheHelperPickThenIsEnteredForItsStaminaAndLoadsThePlayScene() {
		// Empties the daily entries of one floor on the server before the boot.
		SignIn(() => GameServer.state["world"]["floors"][3]["floorRemainCount"] = 0);
		Program.Execute("tap SPECIAL");
		Program.Execute("tap ListView[Item 0]");
		Program.Execute("tap ListView[Item 0]");
		Assert.IsType<Inventory_HelperSelection_View>(ViewController.currentView);
		Program.Execute("tap ListView[Item 0]");
		// The player lacks stamina for this floor, and Middle spends a diamond to restore it,
		// leaving 18.
		Assert.Contains("\"You do not have enough stamina. Restore it with a diamond?\"", Program.Screen());
		Program.Execute("tap Middle");
		Assert.Equal(18, ServerCom.user.currentStamina);

		Program.Execute("back");
		Program.Execute("back");
		Program.Execute("back");
		Program.Execute("tap WATER");
		Program.Execute("tap ListView[Item 1]");
		Program.Execute("tap ListView[Item 1]");
		// The floor with no entries left refuses entry.
		Assert.Contains("\"No entries left for this floor today.\"", Program.Screen());
		Program.Execute("tap Left");
		Program.Execute("tap ListView[Item 0]");
		Program.Execute("tap ListView[Item 0]");
		Program.Run(2);
		// Entering this floor takes stamina from 18 to 13. The dungeon number and the chosen
		// helper card are stored for the play scene.
		Assert.Equal(13, ServerCom.user.currentStamina);
		Assert.Equal(3, GameDynamicData.data.userInfo.currDungeon);
		Assert.Equal(9001, GameDynamicData.data.userInfo.helperCard.cardId);
		Assert.NotNull(UnityEngine.GameObject.Find(Core.Config.SceneName.GAMEPLAY_SCENE));
	}

	[Fact]
	public void TheBackKeyAndTheBackButtonGoFromTheFloorsToTheStagesToTheWorldMap() {
		SignIn();
		Program.Execute("tap WATER");
		Program.Execute("tap ListView[Item 1]");
		Program.Execute("back");
		Assert.IsType<WorldMap_Stage_View>(ViewController.currentView);
		Program.Execute("tap ListView[Item 1]");
		// The back button on the floor view leads to the stage view, and from there to the world
		// map.
		Program.Execute("tap backBtn");
		Assert.IsType<WorldMap_Stage_View>(ViewController.currentView);
		Program.Execute("tap backBtn");
		Assert.IsType<WorldMap_WorldMap_View>(ViewController.currentView);
		Assert.NotNull(Program.FindActive("WATER"));
	}
}
