/*
 * Enters a floor and checks each passive skill against one measured figure. Case reads the figure
 * before Activate, while the skill is active and after DeActivate. It requires the active value to
 * match and the figure to return afterwards. The helpers drive the battle's own events: Attack
 * sets the team's hp and reads the leader's attack, HitEnemy and HitTeam pass 100 damage through
 * the damage events, and Eat feeds one combo into the damage manager. PartySkillTests reuses these
 * helpers through its internal fields.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PassiveSkillTests : IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// <summary>
	/// Set by Enter; the last test here sets only lab, through an object initialiser.
	/// </summary>
	internal Labyrinth lab;
	internal PlayerMonsterInstance leader;
	internal EnemyInstance enemy;

	/// A floor entered from the world map: the water team of humans (its leader card 1: attack 260)
	/// with a water helper, two fire enemies; the team's own passives taken off.
	internal void Enter() {
		lab = BattleTests.EnterFloor();
		// Passives come off first, so baselines come from the cards alone and only the skill under
		// test changes a figure.
		PassiveSkill2.DeactivatePassiveSkill();
		leader = lab.playerMonsterInstArray[0];
		enemy = lab.battleScene.enemyInstances[0];
	}

	/// The figure that the skill changes while it is in force (expected; NaN: any change), and is
	/// back after it is taken off.
	void Case(PassiveSkill2 skill, Func<float> figure, float expected) {
		float before = figure();
		skill.Activate(leader);
		float with = figure();
		skill.DeActivate(leader);
		float after = figure();
		string name = skill.GetType().Name;
		// NaN never equals anything, so it is checked with IsNaN and then asks only for some
		// change.
		Assert.True(float.IsNaN(expected) ? with != before : Math.Abs(with - expected) < 0.01f, name + " gave " + with);
		Assert.True(Math.Abs(after - before) < 0.01f, name + " left " + after);
	}

	/// The leader's attack as the team's attack starts, the team's hp at a share of its full hp.
	internal float Attack(float hpShare = 1) {
		// The (int) cast rounds the share of hp down.
		lab.hp = (int)(lab.maxHp * hpShare);
		return ActiveSkillTests.Attack(lab);
	}

	float HitEnemy(int element) {
		float damage = 100;
		bool ignoreElement = false;
		// Passes 100 damage of the given element from the leader to the first enemy through the
		// damage-altering event, and returns the result.
		SkillInstance.AlterToEnemyDamageEvent(leader, ref damage, element, enemy, ref ignoreElement, false, AttackType.DEFAULT_TYPE);
		return damage;
	}

	float HitTeam(int element, float hpShare = 1, float damage = 100) {
		lab.hp = (int)(lab.maxHp * hpShare);
		SkillInstance.AlterToPlayerDamageEvent(ref damage, enemy, element, true, true);
		return damage;
	}

	internal float Eat(int element, int n, int magnitudeOf) {
		// Cleared first, so attackType holds only this combo's entry for index magnitudeOf.
		lab.playerDamageManager.Clear();
		float percent = 1, more = 0;
		SkillInstance.EatComboEvent(n, 0, element, Vector3.zero, new PuzzleGem[0], ref percent, ref more);
		return lab.playerDamageManager.attackType[magnitudeOf];
	}

	[Fact]
	public void AttackPassivesRaiseTheLeadersAttackWhileInForce() {
		Enter();
		// 50 % on the leader's element 0: 260 × 1.5 = 390.
		Case(new AddSpecificElementDamage(0, 50), () => Attack(), 390);
		Case(new IncreaseSpecificRaceDamage(1, 50), () => Attack(), 390);
		Case(new IncreaseAttackAccordingToHP(50, 50), () => Attack(0.4f), 390);
		// A certain critical hit with 100 % more damage: 260 × 2 = 520.
		Case(new CriticalHit(100, 100), () => Attack(), 520);
		Case(new CriticalHitByCombo(0, 100, 100), () => { lab.combo = 1; return Attack(); }, 520);
		// A 30 % raise: 260 × 1.3 = 338.
		Case(new IncreaseRecoverAttack(30), () => Attack(), 338);
		Case(new IncreaseRecoverAttackBaseOnRace(1, 30), () => Attack(), 338);
		// Adds 50 to the leader's recover, which is read next to the attack.
		Case(new IncreaseAttackFixedRecoverBasedOnRace(1, 30, 50), () => Attack() + leader.recover, 338 + leader.recover + 50);
		Case(new LowerHPHigherAttakPS(2), () => Attack(0.5f), 390);
		Case(new IncreaseRecoverAttackOn2Race(4, 1, 30), () => Attack(), 338);
		Case(new IncreaseRecoverAttackOnElement(0, 30, 30), () => Attack(), 338);
		Case(new IncreaseRecoverAttackOnRace(1, 30, 30), () => Attack(), 338);
		Case(new IncreaseConstantAttackByTypeAndAttackOnRace(1, 30, 100, 142), () => Attack(), 467);
		Case(new MoreBloodMoreAttack(50), () => Attack(), 390);
		Case(new LessBloodMoreAttackLinear(100), () => Attack(0.5f), 390);
		// Attack 390 plus a 100-point hit of element 1 cut by 20 % to 80.
		Case(new AddGodAttackAndAllDefence(1, 50, 20), () => Attack() + HitTeam(1), 390 + 80);
		// Attack 338 plus a gem pool of 7.
		Case(new AddDropSpecificElementChanceAndAttack(0, 30, 146), () => Attack() + GemAI.gemPool.Count, 338 + 7);
		Case(new IncreaseAttackIfHighGemNum(5, 50, true), () => { Eat(0, 5, 0); return Attack(); }, 390);
		Case(new NoAttackAddDamage(new[] { 50 }, 148), () => Attack(), 390);
		Case(new DamageUpByRaceHP(4, 0.5f, 30), () => { SkillInstance.EnterBattleZoneEvent(); return Attack() + leader.damageMultipier; }, 338 + 31);
		Case(new MultiPassiveSkill(new PassiveSkill2[] { new AddSpecificElementDamage(0, 50) }), () => Attack(), 390);
		// Read as attack 390 with the move time lowered by 1.
		Case(new DecreaseTimeAddAttack(20, 50, 2), () => Attack() + PlayerDataManager.ExtraTimeTurnGem, 390 - 1);
		Case(new AddAttack_moveGemTime(30, 0.5f), () => { SkillInstance.EndWholeRoundEvent(); return Attack() + PlayerDataManager.ExtraTimeTurnGem; }, 338 + 0.5f);
		Case(new AddMoveGemTimeAndAttack(0.1f, 30, 152), () => { SkillInstance.EndWholeRoundEvent(); return Attack() + PlayerDataManager.ExtraTimeTurnGem; }, 338 + 0.5f);

		// Setting the second enemy's hp to 0 leaves one enemy, and the attack doubles to 520.
		lab.battleScene.enemyInstances[1].enemyData.hp = 0;
		Case(new AugmentDamageWhenSingleEnemy(), () => Attack(), 520);
	}

	[Fact]
	public void HpAndRecoveryPassivesGrowTheTeamsFiguresAndHealIt() {
		Enter();
		int full = lab.maxHp;
		// Integer division: half of full is rounded down.
		Case(new IncreaseHPBasedOnRace(1, 50), () => lab.maxHp, full + full / 2);
		Case(new IncreaseHPBasedOnElement(0, 50), () => lab.maxHp, full + full / 2);
		Case(new IncreaseHpAttackOnRace(1, 30, 30), () => lab.maxHp + Attack(), (int)(full * 0.3f) + full + 338);
		// 500 is added for each team monster.
		Case(new IncreaseConstantHpAttackOnRace(1, 30, 500, 138), () => lab.maxHp + Attack(), full + 500 * lab.playerMonsterInstArray.Length + 338);
		int added = 0;
		foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
			added += (int)(playerMonster.hp * 0.3f);
		// Each monster's 30 % of hp is truncated on its own before summing, so added can differ
		// from 30 % of the total.
		Case(new IncreaseAbility(new[] { 4 }, new[] { 0 }, 30, 30, 30), () => lab.maxHp + leader.addRecoverMPMultipier + Attack(), full + added + 0.3f + 338);
		Case(new IncreaseRecoverBasedOnRace(1, 50), () => leader.addRecoverMPMultipier, 0.5f);
		Case(new IncreaseRecoverBasedOnElement(0, 50), () => leader.addRecoverMPMultipier, 0.5f);
		Case(new IncreaseFixedRecoverBasedOnRace(1, 50), () => leader.recover, leader.recover + 50);
		// One finished damage event heals 5 % of full hp, truncated, starting from 500.
		Case(new HealEveryTurn(5), () => { lab.hp = 500; float delay = 0; SkillInstance.FinishDamageEnemyEvent(ref delay); return lab.hp; }, 500 + (int)(full * 0.05f));
		// A 100-point hit heals 20: 500 + 20 - 100.
		Case(new RecoverWhenAttacked(20), () => { lab.hp = 500; lab.battleScene.MakePlayerGetHurt(enemy, 100, 1, true, false); return lab.hp; }, 500 + 20 - 100);
		// Three element-0 gems also count as one heart.
		Case(new ElementAlsoActAsHeart(0), () => Eat(0, 3, ConfigPuzzle.HEART), 1);
		// Three element-0 gems give half a unit to element 1.
		Case(new Element1AlsoActAsElement2(new[] { 0 }, new[] { 1 }, 50), () => Eat(0, 3, 1), 0.5f);
		Case(new RecoverHpByDamageRace(7, 20), () => {
			lab.hp = 500;
			enemy.enemyData.hp = 300;
			lab.battleScene.DamageEnemy(leader, enemy, 210, 0, AttackType.EXTENDATTACK_ENEMY);
			return lab.hp;
		}, 500 + (210 - enemy.enemyData.defense) * 0.2f);
	}

	[Fact]
	public void RecoverHpByDamageRaceThatCanFillUpHealsItsWholeTotalOnceItReachesTheFullHp() {
		Enter();
		var skill = new RecoverHpByDamageRace(7, 20, 0, false, true);
		skill.Activate(leader);
		SkillInstance.EndWholeRoundEvent();
		enemy.enemyData.hp = 1000;
		float heal = (210 - enemy.enemyData.defense) * 0.2f;
		// The team is one and a half heals short of full hp.
		lab.hp = lab.maxHp - (int)(heal * 1.5f);
		lab.battleScene.DamageEnemy(leader, enemy, 210, 0, AttackType.EXTENDATTACK_ENEMY);
		// The first hit leaves hp unchanged: the heal waits until its total can fill the gap.
		Assert.Equal(lab.maxHp - (int)(heal * 1.5f), lab.hp);
		lab.battleScene.DamageEnemy(leader, enemy, 210, 0, AttackType.EXTENDATTACK_ENEMY);
		// After two hits the total of two heals covers the 1.5 missing, and hp reaches exactly
		// maxHp.
		Assert.Equal(lab.maxHp, lab.hp);
		skill.DeActivate(leader);
	}

	[Fact]
	public void DefencePassivesChangeTheHitsOnTheTeamAndStrikeBack() {
		Enter();
		// A 100-point hit of element 1 is halved to 50.
		Case(new ReduceSpecificElementDamage(1, 50), () => HitTeam(1), 50);
		Case(new DecreaseDamageAccordingToHP(), () => HitTeam(1, 0.5f), 50);
		// At half hp, the first skill halves the hit to 50, and the V2 with 50 cuts it to 75.
		Case(new DecreaseDamageAccordingToHPV2(50), () => HitTeam(1, 0.5f), 75);
		// A 100000 hit is cut to maxHp - 1, which leaves the team 1 hp.
		Case(new CanSurviveWhenHPOver(50), () => HitTeam(1, 1, 100000), lab.maxHp - 1);
		Case(new IncreaseDamageBasedOnHPAndElement(50, 25), () => { Attack(); return HitEnemy(0); }, 150);
		Case(new AugmentOppositeElementDamage(0, 1.5f), () => HitEnemy(0), 150);

		EnemyInstance other = lab.battleScene.enemyInstances[1];
		// Packs the second enemy's hp (times 1000) and the first's into one number, which reads
		// 300300 when neither is hurt.
		Func<float> struck = () => {
			enemy.enemyData.hp = other.enemyData.hp = 300;
			lab.battleScene.MakePlayerGetHurt(enemy, 100, 1, true, false);
			return enemy.enemyData.hp + other.enemyData.hp * 1000;
		};
		int defense = enemy.enemyData.defense;
		// Striking back at one enemy takes 100 less defense from the first enemy only.
		// RetributeAll takes it from both, hence × 1001.
		Case(new RetributeOne(0, 1), struck, 300300 - (100 - defense));
		Case(new RetributeOpposite(1), struck, 300300 - (100 - defense));
		Case(new RetributeAll(0, 1), struck, 300300 - (100 - defense) * 1001);
	}

	[Fact]
	public void RoundPassivesActOnTheBoardTheCombosAndExtraHits() {
		Enter();
		// The combo effect amount reads 0.35 while the skill is active.
		Case(new AugmentComboEffect(10), () => GemAI.EFFECT_COMBO_AMOUNT, 0.35f);
		Case(new MustDropLv2GemV2(100, 0), () => { Eat(0, 3, 0); SkillInstance.EventCalledBeforeNewGemMoveDown(); return GemAI.Lv2DropRate[0]; }, 100);
		Case(new PowerUpIfHadnotAttack(5, SkillDescription.groupID_PowerUpIfHadnotAttack), () => { SkillInstance.EndWholeRoundEvent(); return leader.damageMultipier; }, 1.05f);
		Case(new ChangeColorEffectLSModifier(1, 6), () => {
			// On an all-element-1 board of 30 gems, the round start turns 6 gems to element 0.
			BattleTests.SetBoard(lab, new int[30]);
			foreach (PuzzleGem gem in lab.puzzleManager.gems)
				gem.element = 1;
			SkillInstance.StartProcessPlayerRoundEvent();
			return Array.FindAll(lab.puzzleManager.gems, gem => gem.element == 0).Length;
		}, 6);

		// An extra hit at 50 % of the leader's 260 attack deals 130 less the enemy's defense to an
		// enemy at 150 hp.
		Func<float> extraHit = () => {
			enemy.enemyData.hp = 150;
			leader.damageMultipier = lab.combo = 1;
			lab.playerDamageManager.Clear();
			lab.playerDamageManager.attackType[0] = 1;
			float delay = 0;
			SkillInstance.FinishDamageEnemyEvent(ref delay);
			return enemy.enemyData.hp;
		};
		int defense = enemy.enemyData.defense;
		Case(new AddExtraFullAttack(50), extraHit, 150 - (130 - defense));
		Case(new ExtraFullAttackBasedOnEnemyHP(50, 50), extraHit, 150 - (130 - defense));
	}

	[Fact]
	public void TheLeadersAndHelpersPassivesAndThePartySkillAreInForceForTheBattleOnly() {
		// Signs in and enters floor 0 from the world map with every passive active.
		WorldMapTests.SignIn();
		lab = BattleTests.EnterFloorFromWorldMap(0);

		// The leader (card 1) turns the board's gems to water every third round, one round sooner
		// after the first for the cards that bring the party skill; the friend's helper (monster 2)
		// doubles the attack on a lone enemy.
		var modifier = Assert.IsType<ChangeColorEffectLSModifier>(TrainerBook.instance.leaderSkillModifier);
		// The party skill's cards take one round off the cooldown, and the counter stands at 2.
		Assert.Equal(-1, modifier.addCooldown);
		Assert.Equal(2, modifier.turnCounter);
		Assert.Same(lab.playerMonsterInstArray[0], LeaderSkill.instance.caster);
		Assert.True(PassiveSkill2.active);
		lab.battleScene.enemyInstances[1].enemyData.hp = 0;
		// A new helper instance with only lab set is enough for Attack.
		Assert.Equal(520, new PassiveSkillTests { lab = lab }.Attack());

		PassiveSkill2.DeactivatePassiveSkill();
		PassiveSkill2.DeactivatePassiveSkill();
		// Deactivations are counted: after two, one reactivation still leaves no modifier, and a
		// second brings it back.
		PassiveSkill2.ReActivatePassiveSkill();
		Assert.Null(TrainerBook.instance.leaderSkillModifier);
		PassiveSkill2.ReActivatePassiveSkill();
		Assert.NotNull(TrainerBook.instance.leaderSkillModifier);

		// Winning every wave and leaving the reward screen ends the battle. The trainer book is
		// gone, passives are off and the modifier's cooldown change is back to 0.
		DungeonMenuTests.WinWaves(lab);
		// The floor's reward shows first; back ends it.
		Program.Execute("back");
		Assert.IsType<WorldMap_WorldMap_View>(ViewController.currentView);
		Assert.Null(TrainerBook.instance);
		Assert.False(PassiveSkill2.active);
		Assert.Equal(0, modifier.addCooldown);
	}
}
