/*
 * Checks party skills in a battle entered through PassiveSkillTests, whose lab, leader, Enter and
 * Attack it reuses. Case reads one figure before Activate, while active and after DeActivate. It
 * requires the active figure to match the expected value and the figure to return afterwards. A
 * separate test activates AddIDAttackCriticalHPPS over duplicate monster ids, and another checks
 * that a certain IgnoreAttackPS stops an enemy round's damage.
 */
using System;
using System.Collections.Generic;
using Xunit;

[Collection("engine")]
public class PartySkillTests : IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// <summary>
	/// Created with each test instance, so every test enters its own floor through it.
	/// </summary>
	PassiveSkillTests battle = new PassiveSkillTests();

	/// The figure that the party skill of the team's two water cards (num of them) changes while it
	/// is in force, and is back after it is taken off (as the battle's end takes it off).
	void Case(PartySkill skill, int num, Func<float> figure, float expected) {
		float before = figure();
		skill.Activate(num, new List<int> { 1, 2 }, 1);
		float with = figure();
		// _activated is false only while DeActivate runs, and is set back at once so the after
		// reading is taken in a live battle.
		battle.lab._activated = false;
		skill.DeActivate();
		battle.lab._activated = true;
		float after = figure();
		string name = skill.GetType().Name;
		Assert.True(Math.Abs(with - expected) < 0.01f, name + " gave " + with);
		Assert.True(Math.Abs(after - before) < 0.01f, name + " left " + after);
	}

	[Fact]
	public void PartySkillsChangeTheTeamTheBoardAndTheLeadersSkillWhileInForce() {
		battle.Enter();
		PassiveSkill2.ReActivatePassiveSkill();
		Labyrinth lab = battle.lab;
		PlayerMonsterInstance leader = battle.leader;
		TrainerBook book = TrainerBook.instance;
		var modifier = (ChangeColorEffectLSModifier)book.leaderSkillModifier;
		// Runs an attack before reading, so the multipliers are the ones the attack sets.
		Func<float> multipliers = () => { battle.Attack(); return leader.damageMultipier + leader.hpMultipier; };

		// One cooldown round per card: 2 cards give -2.
		Case(new ReduceCDRoundToNonLeaderPS(1), 2, () => modifier.addCooldown, -2);
		var outcome = new SO_IncreaseRaceAbility(new int[0], 0) { battleController = lab };
		// Packs addCooldown (times 10) and turnCounter into one number. The counter is set to 5
		// before each executed skill.
		Case(new DuckSkill(), 4, () => { modifier.turnCounter = 5; lab.SkillExcuted(outcome, leader); return modifier.addCooldown * 10 + modifier.turnCounter; }, -30 + 4);
		Case(new AddAttackRecoverToRace(1, 0.2f, 0.3f), 2, () => leader.addDamageMultipier + leader.addRecoverMPMultipier, 0.5f);
		Case(new AddIDAttackCriticalHPPS(1.5f, 0.1f), 2, multipliers, 1.5f + 0.9f);
		Case(new IncreaseComboEffectPS(0.05f), 2, () => GemAI.EFFECT_COMBO_AMOUNT + leader.damageMultipier, 0.3f + (float)Math.Pow(1.05, 10));
		Case(new IncreaseLv2GemEffectPS(0.5f), 2, () => GemAI.LevelMultiplier[1] + leader.damageMultipier, 2 + 1.5f);
		// 700 + 25 means a pool of 7 gems, the last one weighing 25.
		Case(new IncreaseChanceOfDropElementPS(2, 5), 2, () => GemAI.gemPool.Count * 100 + GemAI.gemPool[GemAI.gemPool.Count - 1].weight, 700 + 25);
		book.leaderElement = Monster.Element.FIRE;
		// The leader element starts as FIRE, reads 0 while the skill is active, and must be FIRE
		// again after DeActivate.
		Case(new ChangeToLeaderElementPS(), 2, () => (int)book.leaderElement, 0);
		// The team is at 40 % hp during the attack.
		Case(new IncreaseAttackWhenLowHPPS(0.5f, 0, 0, 0, 0), 2, () => { battle.Attack(0.4f); return leader.damageMultipier + leader.hpMultipier; }, 1.3f + 1);
		Case(new IgnoreAttackPS(0.1f, 0, 0, 0, 0), 2, () => lab.monsterRageInfo.addDisableAttackChance, 0.1f);
	}

	[Fact]
	public void AddIDAttackCriticalHPRaisesEachOfItsMonstersOnceWhateverTheirIdsAndMultipliers() {
		battle.Enter();
		PlayerMonsterInstance[] team = battle.lab.playerMonsterInstArray;
		var cards = new List<int> { team[0].card.cardId, team[1].card.cardId, team[2].card.cardId };
		float[] multipliers = { 1, 3, 2 };
		// Three monsters, the second the strongest: of three ids, then of one.
		foreach (int[] ids in new[] { new[] { 1, 2, 3 }, new[] { 1, 1, 1 } }) {
			for (int i = 0; i < 3; i++) {
				team[i].card.monsterId = ids[i];
				team[i].damageMultipier = multipliers[i];
			}
			var skill = new AddIDAttackCriticalHPPS(1.5f, 0.1f);
			// Activated once for three cards; each monster's multiplier must be raised by 1.5 from
			// its own value exactly once, even when the ids repeat.
			skill.Activate(3, cards, cards[0]);
			battle.Attack();
			for (int i = 0; i < 3; i++) {
				Assert.Equal(multipliers[i] * 1.5f, team[i].damageMultipier, 3);
				// The hp multiplier is 0.9 for every monster.
				Assert.Equal(0.9f, team[i].hpMultipier, 3);
			}
			skill.DeActivate();
		}
	}

	[Fact]
	public void EnemiesInTheirRageHoldTheirAttackAsOftenAsThePartySkillSays() {
		battle.Enter();
		Labyrinth lab = battle.lab;
		// A chance of 1 on every argument, activated for two cards.
		new IgnoreAttackPS(1, 1, 1, 1, 1).Activate(2, new List<int> { 1, 2 }, 1);
		ActiveSkillTests.Round(lab);
		Assert.Equal(2, lab.round);
		// After one full round, the round count is 2 and the team has taken no damage.
		Assert.Equal(lab.maxHp, lab.hp);
	}
}
