using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BattleTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// A board where a drag of gem8 onto gem2 makes the top row's water line (0 water, 5 heart):
	/// nothing else lines up.
	internal static readonly int[] WaterLineBoard = {
		0, 0, 1, 2, 3, 4,
		1, 2, 0, 3, 4, 5,
		2, 3, 4, 5, 1, 2,
		3, 4, 5, 1, 2, 3,
		4, 5, 1, 2, 3, 4 };

	/// Signs in and enters the first floor of the first stage from the world map, as a player would,
	/// with the friend's helper: here a water monster (1) at level 1. arrange, if given, changes the
	/// server's data before the boot.
	internal static Labyrinth EnterFloor(System.Action arrange = null) {
		WorldMapTests.SignIn(() => {
			GameServer.state["user"]["friends"][0]["helperCard"]["monsterId"] = 1;
			GameServer.state["user"]["friends"][0]["helperCard"]["level"] = 1;
			if (arrange != null)
				arrange();
		});
		return EnterFloorFromWorldMap(0);
	}

	/// From the world map, the floor of the row in the first stage's list, with the first helper.
	internal static Labyrinth EnterFloorFromWorldMap(int row) {
		Program.Execute("tap WATER");
		Program.Execute("tap ListView[Item 0]");
		Program.Execute("tap ListView[Item " + row + "]");
		Program.Execute("tap ListView[Item 0]");
		Program.Run(2);
		return SkillInstance.lab;
	}

	/// The board as a test wants it, so that the move's lines are known.
	internal static void SetBoard(Labyrinth lab, int[] elements) {
		for (int i = 0; i < elements.Length; i++)
			lab.puzzleManager.gems[i].element = elements[i];
	}

	[Fact]
	public void ADraggedGemMakesALineThatTheWaterTeamEatsAndHitsTheEnemyWithThenTheEnemiesAnswer() {
		Labyrinth lab = EnterFloor();
		// The first team's two cards and the helper.
		Assert.Equal(650 + 642 + 200, lab.maxHp);
		Assert.Equal(lab.maxHp, lab.hp);
		EnemyInstance first = lab.battleScene.enemyInstances[0];
		Assert.Equal(300, first.enemyData.hp);
		Assert.Equal(30, first.enemyData.enemyAttack);

		var hits = new List<float>();
		var hurts = new List<float>();
		float expected = 0;
		VoidDelegateEIFI onHit = (attacker, enemy, damage, element, attackType) => hits.Add(damage);
		VoidDelegateGetHurt2 onHurt = (enemy, damage, element) => hurts.Add(damage);
		VoidDelegate onAttack = () => expected = 260 * lab.playerDamageManager.attackType[0] * lab.ComboMultiplier();
		SkillInstance.getHurtDamageEvent += onHit;
		SkillInstance.getHurtDamage2Event += onHurt;
		SkillInstance.performPlayerAttackEvent += onAttack;
		try {
			Random.seed = 7;
			SetBoard(lab, WaterLineBoard);
			Program.Execute("drag gem8 gem2");
			Program.Run(5);
		} finally {
			SkillInstance.getHurtDamageEvent -= onHit;
			SkillInstance.getHurtDamage2Event -= onHurt;
			SkillInstance.performPlayerAttackEvent -= onAttack;
		}

		// Each water monster (the team's two of attack 260, and the helper of 80) hits the first
		// enemy alive; three level-1 water gems make a magnitude of 1, and further combos raise it.
		Assert.True(expected >= 260);
		Assert.Equal(3, hits.Count);
		Assert.Equal((int)expected, (int)hits[0]);
		int[] hp = { 300, 300 };
		foreach (float hit in hits)
			hp[hp[0] > 0 ? 0 : 1] = System.Math.Max(0, hp[hp[0] > 0 ? 0 : 1] - (int)hit);
		Assert.Equal(hp[0], first.enemyData.hp);
		Assert.Equal(hp[1], lab.battleScene.enemyInstances[1].enemyData.hp);
		// Then each enemy still alive, its cooldown of one round over, hits the team with its attack.
		Assert.NotEmpty(hurts);
		Assert.All(hurts, damage => Assert.Equal(30, damage));
		Assert.Equal(lab.maxHp - 30 * hurts.Count, lab.hp);
		Assert.Equal(1, first.enemyData.cd);
	}

	[Fact]
	public void TheTeamShownLastInTheTeamViewGoesIntoTheBattleAndItsTeamInfo() {
		WorldMapTests.SignIn();
		Program.Execute("tap teamBtn");
		Program.Execute("tap team_2");
		Program.Execute("tap worldMapBtn");
		Labyrinth lab = EnterFloorFromWorldMap(0);
		// The second team's one card, and the helper.
		Assert.Equal(new[] { 2, GameDynamicData.data.userInfo.helperCard.cardId }, System.Array.ConvertAll(lab.playerMonsterInstArray, monster => monster.card.cardId));
		Program.Execute("tap menu_Btn");
		Program.Execute("tap Team");
		Assert.Null(ViewController.currentView.transform.Find("Decks/PositionRoot_2").GetComponentInChildren<CardIcon>());
	}

	[Fact]
	public void TheLinesOfThreeOrMoreAreCombosAndTouchingLinesOfOneElementAreOne() {
		var gems = new PuzzleGem[18];
		int[] board = {
			3, 1, 1, 2, 3, 3,
			2, 1, 4, 2, 4, 4,
			4, 2, 1, 3, 1, 2 };
		for (int i = 0; i < board.Length; i++) {
			gems[i] = new GameObject().AddComponent<MeshFilter>().gameObject.AddComponent<PuzzleGem>();
			gems[i].element = board[i];
		}
		Assert.Empty(new MatchElementController().FindCombos(gems, 6));

		gems[3].element = 1;
		gems[13].element = 1;
		// The top row's 1 1 1 and the column of 1s under its first one touch: one combo of five.
		List<List<PuzzleGem>> combos = new MatchElementController().FindCombos(gems, 6);
		Assert.Single(combos);
		Assert.Equal(5, combos[0].Count);
	}

	[Fact]
	public void TheTeamsHpAtZeroLosesWithNothingWon() {
		Labyrinth lab = EnterFloor();
		int coin = ServerCom.user.coin;
		lab.hp = 1;
		ActiveSkillTests.Round(lab);

		Assert.Equal(0, lab.hp);
		Assert.Equal(0, lab.combo);
		Assert.Null(GameObject.Find(Core.Config.SceneName.GAMEPLAY_SCENE));
		Assert.IsType<WorldMap_WorldMap_View>(ViewController.currentView);
		Assert.Equal(coin, ServerCom.user.coin);
	}
}
