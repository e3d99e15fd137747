using System.Linq;
using Xunit;

/// The skills that hit the enemies.
[Collection("engine")]
public class DamageSkillTests : System.IDisposable {
	public void Dispose() {
		ActiveSkillTests.EndBattle();
	}

	[Fact]
	public void DamageSkillsHitTheEnemies() {
		Labyrinth lab = ActiveSkillTests.Battle();
		EnemyInstance[] enemies = lab.battleScene.enemyInstances.ToArray();
		PlayerMonsterInstance[] team = lab.playerMonsterInstArray;

		// The whole team's attack in one hit (no defence here).
		enemies[0].enemyData.hp = 100000;
		ActiveSkillTests.Use(lab, 213);
		Assert.Equal(100000 - team.Sum(member => member.stats.BASE_PHYS_ATK), enemies[0].enemyData.hp);

		// The fire gems turn into hearts, and the enemy takes for each the last move's fire
		// magnitude (2) times the caster's skill level (3).
		lab.playerDamageManager.attackType[1] = 2;
		int fire = lab.puzzleManager.gems.Count(gem => gem.element == 1);
		int hp = enemies[0].enemyData.hp;
		ActiveSkillTests.Use(lab, 208);
		Program.Run(0.5f);
		Assert.Equal(fire, lab.puzzleManager.gems.Count(gem => gem.element == ConfigPuzzle.HEART && gem.lv == 1));
		Assert.Equal(hp - fire * 2 * 3, enemies[0].enemyData.hp);

		// The team is left 1 HP, and five times the caster's attack beats both enemies.
		enemies[0].enemyData.hp = 300;
		ActiveSkillTests.Use(lab, 212);
		Assert.Equal(1, lab.hp);
		Assert.All(enemies, enemy => Assert.False(enemy.JIsAlive()));
	}
}
