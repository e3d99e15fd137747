/*
 * Checks the lasting effects of active skills in a battle built by ActiveSkillTests: the guard
 * from skill 232, and the statuses from skills 231 and 219 that end with the battle. Dispose ends
 * the battle after each test.
 */
using Xunit;

/// The statuses the skills leave: the one that guards the team, and their end with the battle.
[Collection("engine")]
public class StatusSkillTests : System.IDisposable {
	public void Dispose() {
		ActiveSkillTests.EndBattle();
	}

	[Fact]
	public void AGuardReturnsHalfTheHitsAndSurvivesADeadlyOneWhileTheHPIsHighUntilItEnds() {
		Labyrinth lab = ActiveSkillTests.Battle();
		EnemyInstance enemy = lab.battleScene.enemyInstances[0];
		ActiveSkillTests.Use(lab, 232);
		int hp = lab.hp;
		// While the guard holds, a 200 hit costs the player exactly 200 HP, and the enemy that
		// struck ends with 200 HP.
		lab.battleScene.MakePlayerGetHurt(enemy, 200, 1, true, false);
		Assert.Equal(hp - 200, lab.hp);
		Assert.Equal(200, enemy.enemyData.hp);
		// A hit far beyond the HP leaves the player at 1 and kills the attacker.
		lab.battleScene.MakePlayerGetHurt(enemy, 100000, 1, true, false);
		Assert.Equal(1, lab.hp);
		Assert.False(enemy.JIsAlive());

		// After three turns the guard is over: the second enemy's hit lands in full, and that
		// enemy ends with 300 HP.
		ActiveSkillTests.CountTurns(lab, 3);
		enemy = lab.battleScene.enemyInstances[1];
		lab.ChangeHP(lab.maxHp);
		lab.battleScene.MakePlayerGetHurt(enemy, 200, 1, true, false);
		Assert.Equal(lab.maxHp - 200, lab.hp);
		Assert.Equal(300, enemy.enemyData.hp);
	}

	[Fact]
	public void TheStatusesStillInForceEndWithTheBattle() {
		Labyrinth lab = ActiveSkillTests.Battle();
		int attack = lab.playerMonsterInstArray[0].stats._TEMP_PHYS_ATK;
		ActiveSkillTests.Use(lab, 231);
		ActiveSkillTests.Use(lab, 219);
		// The two skills leave three round entries between them.
		Assert.Equal(3, lab.battleScene.roundAffectDatas.Count);
		SkillInstance.ExitGameplayEvent();
		Assert.Empty(lab.battleScene.roundAffectDatas);
		// Leaving the battle clears the entries and undoes their effects: the enemy's element
		// reads 1 and attack is back to its earlier value.
		Assert.Equal(1, lab.battleScene.enemyInstances[0].enemyData.element);
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));
	}
}
