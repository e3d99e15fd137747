using System.Collections.Generic;
using Xunit;

/// Using a team monster's active skill in battle, and the helpers of the skill families' tests.
[Collection("engine")]
public class ActiveSkillTests : System.IDisposable {
	public void Dispose() {
		EndBattle();
	}

	/// The battle's end takes off the statuses still in force, then the game reboots.
	internal static void EndBattle() {
		if (SkillInstance.lab != null && SkillInstance.lab.battleScene != null)
			SkillInstance.ExitGameplayEvent();
		PlayerDataTests.Reboot();
	}

	/// A battle on floor 1 with the first team (its monsters' skills 201 and 202 of the table, the
	/// enemies two of fire with 300 hp and no defence), the board without lines, waiting for the move.
	internal static Labyrinth Battle() {
		Labyrinth lab = BattleTests.EnterFloor();
		SetBoard(lab);
		return lab;
	}

	/// A board without lines, even after gem0 and gem1 swap: a gem's element is its column and two
	/// times its row, by five (no heart).
	internal static void SetBoard(Labyrinth lab) {
		foreach (PuzzleGem gem in lab.puzzleManager.gems) {
			gem.element = (gem.pos % PuzzleManager.NUM_COLUMN + 2 * (gem.pos / PuzzleManager.NUM_COLUMN)) % 5;
			gem.lv = 1;
		}
	}

	/// One round: a move that eats nothing, then the enemies' round.
	internal static void Round(Labyrinth lab) {
		SetBoard(lab);
		Program.Execute("drag gem0 gem1");
		Program.Run(8);
	}

	/// The table's skill of the id, used by the first team monster.
	internal static PlayerMonsterInstance Use(Labyrinth lab, int skillId) {
		PlayerMonsterInstance caster = lab.playerMonsterInstArray[0];
		ActiveSkillGenerator.GetActiveSkillWithID(skillId).Activate(caster);
		return caster;
	}

	/// The first team monster's attack as the team's attack starts, the skills' multipliers on it.
	internal static int Attack(Labyrinth lab) {
		foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
			playerMonster.stats.BASE_PHYS_ATK = playerMonster.stats._TEMP_PHYS_ATK;
		SkillInstance.PerformPlayerAttackEvent();
		return lab.playerMonsterInstArray[0].stats.BASE_PHYS_ATK;
	}

	/// What the first enemy loses to a hit of the first team monster (it has hp enough).
	internal static int Hit(Labyrinth lab, float damage, int element, int attackType = AttackType.DEFAULT_TYPE) {
		EnemyInstance enemy = lab.battleScene.enemyInstances[0];
		enemy.enemyData.hp = 100000;
		lab.battleScene.DamageEnemy(lab.playerMonsterInstArray[0], enemy, damage, element, attackType);
		return 100000 - enemy.enemyData.hp;
	}

	/// The rounds pass for the statuses in force.
	internal static void CountTurns(Labyrinth lab, int turns) {
		for (int i = 0; i < turns; i++)
			lab.battleScene.CountStatusTurns();
	}

	[Fact]
	public void AChargedSkillIsUsedByATapOnItsMonsterAndChargesAgainAnUnchargedOneIsRefused() {
		Labyrinth lab = Battle();
		PlayerMonsterInstance first = lab.playerMonsterInstArray[0];
		Assert.IsType<ChangePuzzleElementActiveSkill>(first.activeSkill);
		Assert.IsType<Burning>(lab.playerMonsterInstArray[1].activeSkill);
		Assert.IsType<EmptyActiveSkill>(ActiveSkillGenerator.GetActiveSkillWithID(999));
		List<ActiveSkill> used = new List<ActiveSkill>();
		VoidDelegateActiveSkill onUse = skill => used.Add(skill);
		SkillInstance.useSkillEvent += onUse;
		try {
			Program.Execute("tap teamMonster1");
			string screen = Program.Screen();
			Assert.Contains("skillName1 \"Turns the gems of one element into another\"", screen);
			Assert.Contains("turnLeft1 \"1\"", screen);
			Assert.Empty(used);
			Assert.Contains(lab.puzzleManager.gems, gem => gem.element == 1);

			Round(lab);
			Assert.Equal(0, first.skillTurnsLeft);
			Program.Execute("tap teamMonster1");
			Assert.Same(first.activeSkill, Assert.Single(used));
			Assert.DoesNotContain(lab.puzzleManager.gems, gem => gem.element == 1);
			Assert.Equal(1, first.skillTurnsLeft);
		} finally {
			SkillInstance.useSkillEvent -= onUse;
		}
	}
}
