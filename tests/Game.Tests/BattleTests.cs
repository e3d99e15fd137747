using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

[Collection("engine")]
public class BattleTests : System.IDisposable {
	readonly ITestOutputHelper output;
	public BattleTests(ITestOutputHelper output) { this.output = output; }

	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// Signs in, enters floor 1 of the server's data with the first team and plays until the
	/// board takes a move.
	internal static Labyrinth EnterFloor() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");
		GameDynamicData.data.userInfo.currDungeon = 1;
		Core.GamePlayEnter();
		Program.Run(4);
		return SkillInstance.lab;
	}

	[Fact]
	public void Debug() {
		var lab = EnterFloor();
		int[] board = { 0,0,1,2,3,4, 1,2,0,3,4,5, 2,3,4,5,1,2, 3,4,5,1,2,3, 4,5,1,2,3,4 };
		for (int i = 0; i < 30; i++) lab.puzzleManager.gems[i].element = board[i];
		Program.Execute("drag gem8 gem2");
		output.WriteLine(Program.Screen());
		Program.Run(5);
		output.WriteLine(Program.Screen());
		lab.battleScene.enemyInstances[0].enemyData.hp = 1;
		for (int i = 0; i < 30; i++) lab.puzzleManager.gems[i].element = board[i];
		Program.Execute("drag gem8 gem2");
		Program.Run(5);
		output.WriteLine(Program.Screen());
		lab.battleScene.enemyInstances[0].enemyData.hp = 1;
		for (int i = 0; i < 30; i++) lab.puzzleManager.gems[i].element = board[i];
		Program.Execute("drag gem8 gem2");
		Program.Run(5);
		output.WriteLine(Program.Screen());
		output.WriteLine(ServerCom.user.coin + " " + ServerCom.user.accumulativeLevelExp + " " + ServerCom.user.inventory.cards.Count);
	}
}
