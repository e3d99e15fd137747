using System.Linq;
using Xunit;

/// The skills that raise the team's attack, each until its status ends.
[Collection("engine")]
public class AttackUpSkillTests : System.IDisposable {
	public void Dispose() {
		ActiveSkillTests.EndBattle();
	}

	[Fact]
	public void MultiplierSkillsRaiseTheAttackForTheirTurns() {
		Labyrinth lab = ActiveSkillTests.Battle();
		int attack = lab.playerMonsterInstArray[0].stats._TEMP_PHYS_ATK;

		ActiveSkillTests.Use(lab, 231);
		Assert.Equal((int)(attack * 1.5f), ActiveSkillTests.Attack(lab));
		ActiveSkillTests.CountTurns(lab, 3);
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));

		int hp = lab.hp;
		ActiveSkillTests.Use(lab, 214);
		Assert.Equal(hp - (int)(hp * 0.2f), lab.hp);
		Assert.Equal((int)(attack * 1.5f), ActiveSkillTests.Attack(lab));
		ActiveSkillTests.CountTurns(lab, 2);
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));

		// At half the HP, half way to twice the attack.
		lab.ChangeHP(lab.maxHp / 2 - lab.hp);
		ActiveSkillTests.Use(lab, 228);
		Assert.Equal((int)(attack * 1.5f), ActiveSkillTests.Attack(lab));
		ActiveSkillTests.CountTurns(lab, 3);

		// Humans (the whole team) twice.
		ActiveSkillTests.Use(lab, 229);
		Assert.Equal(attack * 2, ActiveSkillTests.Attack(lab));
		ActiveSkillTests.CountTurns(lab, 2);
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));
	}

	[Fact]
	public void AttackAllMakesTheTeamsHitsReachEveryEnemyForItsTurn() {
		Labyrinth lab = ActiveSkillTests.Battle();
		EnemyInstance[] enemies = lab.battleScene.enemyInstances.ToArray();
		foreach (EnemyInstance enemy in enemies)
			enemy.enemyData.hp = 100000;
		ActiveSkillTests.Use(lab, 224);
		for (int round = 0; round < 2; round++) {
			// A line of water at the bottom for the team (of water) to attack with.
			ActiveSkillTests.SetBoard(lab);
			for (int pos = 24; pos < 27; pos++)
				lab.puzzleManager.gems[pos].element = 0;
			int hp = enemies[1].enemyData.hp;
			Program.Execute("drag gem0 gem1");
			Program.Run(8);
			Assert.Equal(round == 0, enemies[1].enemyData.hp < hp);
		}
		Assert.Equal(0, lab.attackAll);
	}

	[Fact]
	public void ElementDragonAndComboChainSkillsRaiseTheirAttacks() {
		Labyrinth lab = ActiveSkillTests.Battle();
		PlayerMonsterInstance[] team = lab.playerMonsterInstArray;
		int attack = team[0].stats._TEMP_PHYS_ATK;

		// In earth; a round of one combo 1.5 times.
		ActiveSkillTests.Use(lab, 225);
		lab.combo = 1;
		Assert.Equal((int)(attack * 1.5f), ActiveSkillTests.Attack(lab));
		Assert.All(team, member => Assert.Equal(2, member.element));
		SkillInstance.PerformEnemyAttackEvent();
		Assert.All(team, member => Assert.Equal(0, member.element));
		lab.combo = 2;
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));
		ActiveSkillTests.CountTurns(lab, 2);
		lab.combo = 1;
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));
		Assert.All(team, member => Assert.Equal(0, member.element));

		// Dragons 1.5 times, the damage taken 0.7 times, half the dragons' hits again at the round's end.
		team[0].race = (int)Monster.RacialType.DRAGON;
		ActiveSkillTests.Use(lab, 226);
		Assert.Equal(1.5f, team[0].damageMultipier, 3);
		Assert.Equal(1f, team[1].damageMultipier, 3);
		int hp = lab.hp;
		lab.battleScene.MakePlayerGetHurt(null, 100, 1, true, false);
		Assert.Equal(hp - 70, lab.hp);
		ActiveSkillTests.Hit(lab, 200, 0);
		SkillInstance.EndWholeRoundEvent();
		Assert.Equal(100000 - 300, lab.battleScene.enemyInstances[0].enemyData.hp);
		ActiveSkillTests.CountTurns(lab, 3);
		Assert.Equal(1f, team[0].damageMultipier, 3);
		lab.battleScene.MakePlayerGetHurt(null, 100, 1, true, false);
		Assert.Equal(hp - 170, lab.hp);

		// Each round of combos adds a combo's effect (0.25); one without ends the chain.
		ActiveSkillTests.Use(lab, 227);
		lab.combo = 2;
		SkillInstance.EndWholeRoundEvent();
		SkillInstance.EndWholeRoundEvent();
		Assert.Equal(150, ActiveSkillTests.Hit(lab, 100, 0));
		lab.combo = 0;
		SkillInstance.EndWholeRoundEvent();
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));
	}

	[Fact]
	public void GemComboAndChargeSkillsRaiseTheAttackUntilTheyEnd() {
		Labyrinth lab = ActiveSkillTests.Battle();
		PlayerMonsterInstance[] team = lab.playerMonsterInstArray;

		// The gems' hits half again, not the skills'.
		ActiveSkillTests.Use(lab, 223);
		Assert.Equal(150, ActiveSkillTests.Hit(lab, 100, 0));
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0, AttackType.IsActiveSkillDamageDuringPuzzleRound));
		ActiveSkillTests.CountTurns(lab, 2);
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));

		// The round's combos carry into the next rounds.
		ActiveSkillTests.Use(lab, 222);
		lab.combo = 3;
		SkillInstance.EndWholeRoundEvent();
		lab.combo = 0;
		SkillInstance.StartProcessPlayerRoundEvent();
		Assert.Equal(3, lab.combo);
		ActiveSkillTests.CountTurns(lab, 2);
		lab.combo = 0;
		SkillInstance.StartProcessPlayerRoundEvent();
		Assert.Equal(0, lab.combo);

		// The other skills charged at once, the attack half again and a dragon's hits double.
		int attack = team[0].stats._TEMP_PHYS_ATK;
		Assert.True(team[1].skillTurnsLeft > 0);
		team[0].race = (int)Monster.RacialType.DRAGON;
		ActiveSkillTests.Use(lab, 230);
		Assert.Equal(0, team[1].skillTurnsLeft);
		Assert.Equal(attack + (int)(attack * 0.5f), ActiveSkillTests.Attack(lab));
		Assert.Equal(200, ActiveSkillTests.Hit(lab, 100, 0));
		ActiveSkillTests.CountTurns(lab, 2);
		Assert.Equal(attack, ActiveSkillTests.Attack(lab));
		Assert.Equal(100, ActiveSkillTests.Hit(lab, 100, 0));
	}
}
