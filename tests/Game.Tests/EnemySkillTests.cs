using System.Linq;
using Xunit;

/// The skills that put statuses on the enemies: their cooldowns, their elements, the damage they take.
[Collection("engine")]
public class EnemySkillTests : System.IDisposable {
	public void Dispose() {
		ActiveSkillTests.EndBattle();
	}

	/// Each enemy (attack 30, cooldown 1) attacks each round unless a skill stops it.
	[Fact]
	public void CooldownSkillsDelayTheEnemiesAttacks() {
		Labyrinth lab = ActiveSkillTests.Battle();
		int hp = lab.hp;

		ActiveSkillTests.Use(lab, 216);
		ActiveSkillTests.Round(lab);
		Assert.Equal(hp, lab.hp);
		ActiveSkillTests.Round(lab);
		Assert.Equal(hp - 60, lab.hp);

		// Fire enemies: two rounds.
		ActiveSkillTests.Use(lab, 217);
		ActiveSkillTests.Round(lab);
		ActiveSkillTests.Round(lab);
		Assert.Equal(hp - 60, lab.hp);
		ActiveSkillTests.Round(lab);
		Assert.Equal(hp - 120, lab.hp);

		ActiveSkillTests.Use(lab, 218);
		ActiveSkillTests.Round(lab);
		Assert.Equal(hp - 120, lab.hp);
		ActiveSkillTests.Round(lab);
		Assert.Equal(hp - 180, lab.hp);
		Assert.Empty(lab.battleScene.roundAffectDatas);
	}

	[Fact]
	public void ElementSkillsChangeTheEnemiesElementsAndDamageUntilTheyEnd() {
		Labyrinth lab = ActiveSkillTests.Battle();
		EnemyInstance[] enemies = lab.battleScene.enemyInstances.ToArray();

		ActiveSkillTests.Use(lab, 219);
		Assert.All(enemies, enemy => Assert.Equal(3, enemy.enemyData.element));
		ActiveSkillTests.CountTurns(lab, 3);
		Assert.All(enemies, enemy => Assert.Equal(1, enemy.enemyData.element));

		// Into fire, and water (strong against fire) hits 1.5 times as hard.
		enemies[0].enemyData.element = 2;
		ActiveSkillTests.Use(lab, 220);
		Assert.Equal(1, enemies[0].enemyData.element);
		Assert.Equal(150, ActiveSkillTests.Hit(lab, 100, 0));
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 2));
		ActiveSkillTests.CountTurns(lab, 3);
		Assert.Equal(2, enemies[0].enemyData.element);
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));

		// Burning: fire, and a tenth of its hp lost each enemies' round.
		enemies[1].enemyData.element = 0;
		ActiveSkillTests.Use(lab, 202);
		Assert.Equal(1, enemies[1].enemyData.element);
		ActiveSkillTests.Round(lab);
		Assert.Equal(270, enemies[1].enemyData.hp);
		ActiveSkillTests.CountTurns(lab, 2);
		Assert.Equal(0, enemies[1].enemyData.element);
		Program.Run(0.1f);
		Assert.Null(enemies[1].transform.Find("fireStatic"));

		// The emblem: damage grows to twice in 3 rounds while the combos stay under 4.
		ActiveSkillTests.Use(lab, 221);
		lab.combo = 1;
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));
		for (int round = 0; round < 4; round++)
			SkillInstance.StartProcessPlayerRoundEvent();
		Assert.Equal(200, ActiveSkillTests.Hit(lab, 100, 0));
		lab.combo = 4;
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));
		lab.combo = 1;
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));
	}
}
