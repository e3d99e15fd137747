/*
 * Checks stamina recharge through play time and through the recharge calculation on its own. It
 * also checks that entering play loads the play scene once. Dispose reboots after each test.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class CoreTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void StaminaRechargesOverTimeUpToTheMost() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");
		Program.Execute("tap Left");
		Assert.Equal(18, ServerCom.user.currentStamina);

		// Each run ends with server calls (the card box's, the world map's): none takes a recharge back.
		Program.Run(610);
		Program.Execute("tap inventoryBtn");
		Program.Execute("tap worldMapBtn");
		// With a 300-second interval, 610 seconds give two whole recharges: 18 + 2 = 20.
		Assert.Contains("\"Hero  Lv.12  20/30\"", Program.Screen());

		// 3600 seconds give 12 more, 20 + 12 = 32, held at the most, 30.
		Program.Run(300 * 12);
		Program.Execute("tap inventoryBtn");
		Assert.Equal(30, ServerCom.user.currentStamina);
	}

	[Fact]
	public void RechargeCountsOnlyThePastSpanAndNeverOverfills() {
		GameDynamicData.data = new GameDynamicData();
		GameDynamicData.data.userInfo.stamina = 25;
		GameDynamicData.data.userInfo.maxStamina = 30;
		int stamina = (int)Resource.STAMINA;
		// The arguments are interval, time offset, limit and resource. A positive offset, or one
		// under an interval, gives 0. An offset of −900 gives 900 / 300 = 3, and −9000 gives 30,
		// but only 30 − 25 = 5 fit. A limit of 2 caps the result at 2.
		Assert.Equal(0, Core.GetRechargableAmount(300, 900f, 999, stamina));
		Assert.Equal(0, Core.GetRechargableAmount(300, -299f, 999, stamina));
		Assert.Equal(3, Core.GetRechargableAmount(300, -900f, 999, stamina));
		Assert.Equal(5, Core.GetRechargableAmount(300, -9000f, 999, stamina));
		Assert.Equal(2, Core.GetRechargableAmount(300, -9000f, 2, stamina));
	}

	[Fact]
	public void GamePlayEnterLoadsThePlaySceneOnce() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		GameDynamicData.data.userInfo.currDungeon = 1;
		MonsterTable.monsters.Add(new MonsterTable.Monster { monsterId = 3, storyId = 1, stage = 8, name = "Keeper", story = "Turn back." });
		try {
			Core.GamePlayEnter();
			Program.Run(1f);
			Assert.NotNull(GameObject.Find(Core.Config.SceneName.GAMEPLAY_SCENE));
			Assert.Equal(120, GameDynamicData.data.userInfo.deadline);

			// The marker is made in the scene that is active after the load. It must survive a
			// second pass with gamePlayDataReady set, which the test takes to mean the scene was
			// not loaded again.
			var marker = new GameObject("placedInThePlayScene");
			Core.gamePlayDataReady = true;
			Program.Run(1);
			Assert.NotNull(GameObject.Find("placedInThePlayScene"));
		} finally {
			// Clears the whole static table, not just the row added above.
			MonsterTable.monsters.Clear();
		}
	}
}
