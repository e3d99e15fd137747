/*
 * Exercises enemy attributes and traits in a battle entered through BattleTests.EnterFloor, with
 * the first wave rewritten to the enemies each test lists. Enter clears the recorded damage and
 * hooks OnHurt once on SkillInstance.getHurtDamage2Event, so hurts holds the team's damage from
 * that entry on, and Dispose unhooks it. Hit measures an attack as the enemy's hp drop, and
 * EnemyRound drives the enemies' coroutine for a set time. Hooked scans the battle, board, enemy
 * data and static skill fields by reflection for a delegate aimed at an attribute, and
 * AssertCleanUp uses it to check the attribute lets go when its enemy is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class EnemyAttributeTests : System.IDisposable {
	public void Dispose() {
		// Unhooking first means the static event no longer holds OnHurt when the next test starts.
		SkillInstance.getHurtDamage2Event -= OnHurt;
		PlayerDataTests.Reboot();
	}

	/// The damage the team has taken since the floor was entered.
	static List<float> hurts = new List<float>();

	/// <summary>
	/// Only the amount is kept; the enemy and element are dropped, so tests compare the order and
	/// size of the damages.
	/// </summary>
	static void OnHurt(EnemyInstance enemy, float damage, int element) {
		hurts.Add(damage);
	}

	/// Enters the first floor (as BattleTests.EnterFloor does) with its first wave made of these
	/// enemies ("monsterId characteristic traits"), as the server's floor data gives them; the first
	/// one is returned.
	static EnemyInstance Enter(params string[] enemies) {
		// The callback rewrites the enemies of the first wave of the first floor in
		// GameServer.state.
		BattleTests.EnterFloor(() => {
			JsonData wave = new JsonData();
			wave.SetJsonType(JsonType.Array);
			foreach (string enemy in enemies) {
				string[] parts = enemy.Split(' ');
				// For "3 0 0,3,1,7" this builds
				// {"monsterId":3,"level":1,"characteristic":0,"traits":[0,3,1,7]}; with only two
				// parts no traits key is written, and a string with no space fails at parts[1].
				wave.Add(JsonMapper.ToObject("{\"monsterId\":" + parts[0] + ",\"level\":1,\"characteristic\":" + parts[1] + (parts.Length > 2 ? ",\"traits\":[" + parts[2] + "]" : "") + "}"));
			}
			GameServer.state["world"]["floors"][0]["waves"][0]["enemies"] = wave;
		});
		// Clearing after the entry drops anything recorded while entering; removing before adding
		// keeps OnHurt subscribed exactly once even if an earlier test left it on.
		hurts.Clear();
		SkillInstance.getHurtDamage2Event -= OnHurt;
		SkillInstance.getHurtDamage2Event += OnHurt;
		// Index i of enemyInstances is the i-th string given, which the tests rely on when they
		// reach for [1] to [4].
		return SkillInstance.lab.battleScene.enemyInstances[0];
	}

	static Labyrinth lab {
		get { return SkillInstance.lab; }
	}

	/// A hit of the water leader (or of another element) on the enemy: the hp it took.
	static int Hit(EnemyInstance enemy, float damage, int element = 0) {
		// The attack always comes from the first team monster with the default type; 0 means the
		// hit was refused, and a result other than damage means it was scaled or capped.
		int hp = enemy.enemyData.hp;
		lab.battleScene.DamageEnemy(lab.playerMonsterInstArray[0], enemy, damage, element, AttackType.DEFAULT_TYPE);
		return hp - enemy.enemyData.hp;
	}

	/// The enemies' round, and the seconds after its start.
	static void EnemyRound(float seconds = 2) {
		// The coroutine runs on the labyrinth and advances only inside Program.Run, so checks made
		// afterwards see only what happened within those seconds.
		lab.StartCoroutine(lab.battleScene.EnemyRound());
		Program.Run(seconds);
	}

	/// Whether a hook of the battle, of an enemy, of the board or of the skills' events still calls
	/// into the attribute.
	static bool Hooked(object attribute) {
		// Candidates are every field of the BattleScene, the board's private _events collection,
		// every field of each enemy's EnemyData, and the static fields of SkillInstance.
		var values = new List<object>();
		BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		foreach (FieldInfo f in typeof(BattleScene).GetFields(all))
			values.Add(f.GetValue(lab.battleScene));
		values.AddRange((IEnumerable)typeof(BoardEventObjects).GetField("_events", all).GetValue(lab.battleScene.BoardEventObjects));
		foreach (EnemyInstance enemy in lab.battleScene.enemyInstances)
			foreach (FieldInfo f in typeof(EnemyData).GetFields(all))
				values.Add(f.GetValue(enemy.enemyData));
		foreach (FieldInfo f in typeof(SkillInstance).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			values.Add(f.GetValue(null));
		// A value counts if it is a delegate, or an enumerable other than a string whose items are
		// delegates; a collection nested inside another is not opened.
		foreach (object value in values) {
			var delegates = new List<object>();
			if (value is System.Delegate)
				delegates.Add(value);
			else if (value is IEnumerable && !(value is string))
				foreach (object item in (IEnumerable)value)
					delegates.Add(item);
			// Any entry of an invocation list whose Target is the attribute makes the result true.
			foreach (object d in delegates)
				if (d is System.Delegate && System.Array.Exists(((System.Delegate)d).GetInvocationList(), x => x.Target == attribute))
					return true;
		}
		return false;
	}

	/// The enemy's attribute is on its hooks until the enemy is gone, then on none.
	static void AssertCleanUp(EnemyInstance enemy) {
		// The first assertion needs the attribute to be hooked before the enemy goes, so this
		// cannot check an attribute that never hooks.
		EnemyAttribute attribute = enemy.attributes[0];
		Assert.True(Hooked(attribute));
		Object.Destroy(enemy.gameObject);
		// Object.Destroy takes effect at the end of the frame, so a short run comes before the
		// second scan.
		Program.Run(0.1f);
		Assert.False(Hooked(attribute));
	}

	[Fact]
	public void AllDamage1ExceptRecoverHoldsHitsToOneWhileTheTeamsHealHurtsIt() {
		EnemyInstance enemy = Enter("3 2", "3 0");
		Assert.IsType<AllDamage1ExceptRecover>(enemy.attributes[0]);
		Assert.Equal(1, Hit(enemy, 260));
		// The enemy beside it, with characteristic 0, takes the full 260, so the cap belongs only
		// to the attributed enemy.
		Assert.Equal(260, Hit(lab.battleScene.enemyInstances[1], 260));
		float heal = 120;
		SkillInstance.AlterPlayerHPEvent(ref heal, false);
		// 300 hp less the 1 from the capped hit less the 120 heal leaves 179.
		Assert.Equal(300 - 1 - 120, enemy.enemyData.hp);
		AssertCleanUp(enemy);
	}

	[Fact]
	public void CanDamageWithOppositeElementOnlyTakesOnlyTheElementStrongAgainstItsOwnWhichChangesAsItAttacks() {
		EnemyInstance enemy = Enter("3 3");
		// Before any round, element 2 is refused outright and element 0 passes in full.
		Assert.Equal(0, Hit(enemy, 50, 2));
		Assert.Equal(50, Hit(enemy, 50, 0));
		Assert.NotNull(enemy.transform.Find("enemyImage/EnemyIcon/Element1"));
		EnemyRound();
		// Fire turns earth: now fire gets through and water doesn't.
		Assert.Equal(2, enemy.enemyData.element);
		Assert.Equal(0, Hit(enemy, 50, 0));
		Assert.Equal(50, Hit(enemy, 50, 1));
		AssertCleanUp(enemy);
	}

	[Fact]
	public void CanDamageWithOppositeElementOnlyV2AfterItsAttackLetsOnlyItsOwnElementThroughOnceAMonstersAttackOutweighsItsHp() {
		EnemyInstance enemy = Enter("3 6");
		Assert.Equal(50, Hit(enemy, 50, 0));
		EnemyRound();
		Assert.Equal(0, Hit(enemy, 50, 1));
		// 30% of a water monster's attack of 260 is more than the hp it had: its own element hits.
		enemy.enemyData.hp = enemy.enemyData.oldhp = 70;
		// Results by round: element 1 is refused after the first round, element 0 after the second
		// with hp lowered to 70, and element 1 passes again after the third.
		EnemyRound();
		Assert.Equal(0, Hit(enemy, 50, 0));
		EnemyRound();
		Assert.Equal(50, Hit(enemy, 50, 1));
		AssertCleanUp(enemy);
	}

	[Fact]
	public void CannotDamageIfHasChildTakesNoDamageWhileItsFourSummonsLiveThenOneThenAll() {
		EnemyInstance boss = Enter("1 4", "3 0", "3 0", "3 0", "3 0");
		// Each of the four plain enemies must carry a Summon child, tying them to the boss.
		for (int i = 1; i <= 4; i++)
			Assert.NotNull(lab.battleScene.enemyInstances[i].GetComponentInChildren<Summon>());
		EnemyRound();
		Assert.Equal(0, Hit(boss, 100));
		Assert.Equal(100, Hit(lab.battleScene.enemyInstances[1], 100));
		// Only hp is zeroed; the summons' objects stay in the scene.
		for (int i = 1; i <= 4; i++)
			lab.battleScene.enemyInstances[i].enemyData.hp = 0;
		Assert.Equal(1, Hit(boss, 100));
		Assert.Equal(90, Hit(boss, 100));
		AssertCleanUp(boss);
	}

	[Fact]
	public void MustKillTogetherHoldsTheAttackAndHurtsTheTeamASecondLater() {
		EnemyInstance enemy = Enter("3 5");
		// Nothing reaches the team 0.9 s into the round, and one 30 has arrived a second later, so
		// the attack lands between 0.9 and 1.9 s.
		EnemyRound(0.9f);
		Assert.Empty(hurts);
		Program.Run(1);
		Assert.Equal(new List<float> { 30 }, hurts);
		AssertCleanUp(enemy);
	}

	[Fact]
	public void MultiAttackHitsTheTeamTwiceEachOfItsAttacksAndAnEnemyBesideItOnce() {
		EnemyInstance enemy = Enter("3 10", "3 0");
		EnemyRound();
		// Three hurts of 30: two from the attributed enemy and one from the plain enemy beside it.
		Assert.Equal(new List<float> { 30, 30, 30 }, hurts);
		AssertCleanUp(enemy);
	}

	[Fact]
	public void PoisonHurtsEachMonsterOfTheTeamForAShareOfItsHpEachRoundWhileItLives() {
		EnemyInstance enemy = Enter("3 11");
		// The poison is already in roundAffectDatas on entry, before any round.
		Status poison = lab.battleScene.roundAffectDatas.Find(status => status is PoisonEAStatus);
		Assert.NotNull(poison);
		EnemyRound(4);
		Assert.Contains(30, hurts);
		// 650 × 0.05 = 32.5 and 642 × 0.05 = 32.1 are shares of two team monsters' hp, beside the
		// enemy's own attack of 30.
		Assert.Contains(650 * 0.05f, hurts);
		Assert.Contains(642 * 0.05f, hurts);
		// Counting turns leaves the poison in place; only the enemy's destruction removes it, one
		// frame later.
		lab.battleScene.CountStatusTurns();
		Assert.Contains(poison, lab.battleScene.roundAffectDatas);
		Object.Destroy(enemy.gameObject);
		Program.Run(0.1f);
		Assert.DoesNotContain(poison, lab.battleScene.roundAffectDatas);
	}

	[Fact]
	public void PoisonSavedAndLoadedKeepsItsEnemyAndItsShareOfTheTeamsHp() {
		EnemyInstance enemy = Enter("3 11");
		var poison = (PoisonEAStatus)lab.battleScene.roundAffectDatas.Find(status => status is PoisonEAStatus);
		// Eight slots hold what Save writes; counter goes back to 0 so the constructor reads from
		// the same start.
		int[] saved = new int[8];
		int counter = 0;
		poison.Save(saved, ref counter);
		counter = 0;
		var loaded = new PoisonEAStatus(saved, ref counter);
		Assert.Same(enemy, loaded._enemyInstance);
		lab.battleScene.RemoveRoundAffectData(poison);
		// The loaded copy replaces the original, and its 32.5 shows it still reaches the team's
		// hp.
		lab.battleScene.roundAffectDatas.Add(loaded);
		EnemyRound(4);
		Assert.Contains(650 * 0.05f, hurts);
	}

	[Fact]
	public void RetributeReturnsHalfOfTheDamageItTookOnItsAttack() {
		EnemyInstance enemy = Enter("3 12");
		Hit(enemy, 100);
		Hit(enemy, 60);
		// Hits of 100 and 60 store 160; half of it, 80, follows the normal 30 on the attack.
		EnemyRound(3);
		Assert.Equal(new List<float> { 30, 80 }, hurts);
		// Nothing stored since: nothing returned.
		EnemyRound(3);
		Assert.Equal(new List<float> { 30, 80, 30, 0 }, hurts);
		AssertCleanUp(enemy);
	}

	[Fact]
	public void IncreaseAttackWhenLowHPDoublesItsAttackOnceItsHpIsUnderHalf() {
		// From 300 hp, a 100 hit leaves 200, not under half, so attack stays 30; a second 100
		// leaves 100 and doubles it to 60, and a further hit does not double it again.
		EnemyInstance enemy = Enter("3 9");
		Hit(enemy, 100);
		Assert.Equal(30, enemy.enemyData.enemyAttack);
		Hit(enemy, 100);
		Assert.Equal(60, enemy.enemyData.enemyAttack);
		Hit(enemy, 50);
		Assert.Equal(60, enemy.enemyData.enemyAttack);
		EnemyRound();
		Assert.Equal(new List<float> { 60 }, hurts);
		// Once it has doubled, the attribute is off every hook although the enemy lives.
		Assert.False(Hooked(enemy.attributes[0]));
	}

	[Fact]
	public void DamageWithFixedComboScalesTheHitAfterItsAttackByTheElementsAndItsComboGoalEndsIt() {
		EnemyInstance enemy = Enter("3 7");
		Assert.Equal(50, Hit(enemy, 50));
		EnemyRound();
		// Water on a fire enemy: the goal + 2 percentage, 2; once.
		Assert.Equal(100, Hit(enemy, 50));
		Assert.Equal(50, Hit(enemy, 50));
		AssertCleanUp(enemy);

		// Three gems eaten reach the least goal: that eat counts nothing, the next hit is scaled,
		// and the attribute is over.
		enemy = Enter("3 7");
		float percent = 1, more = 0;
		PuzzleGem gem = lab.puzzleManager.gems[0];
		gem.element = 0;
		// percent is passed by ref and comes back 0, so that eat counts nothing;
		// notDoFuncInMoveGem stays null.
		lab.battleScene.BoardEventObjects.Trigger(TriggerType.beforeEatGem, 3, 0, 0, Vector3.zero, new[] { gem, gem, gem }, ref percent, ref more);
		Assert.Equal(0, percent);
		Assert.Null(lab.battleScene.notDoFuncInMoveGem);
		Assert.Equal(200, Hit(enemy, 100));
		Assert.False(Hooked(enemy.attributes[0]));
	}

	[Fact]
	public void DamageWithFixedComboV2ScalesTheFirstHitAlready() {
		EnemyInstance enemy = Enter("3 8");
		// 200 on the first hit and 100 on the next: the bonus is used once, with no round needed
		// first.
		Assert.Equal(200, Hit(enemy, 100));
		Assert.Equal(100, Hit(enemy, 100));
		AssertCleanUp(enemy);
	}

	[Fact]
	public void HitsOnAnotherEnemyOfTheWaveAreLeftAsTheyAre() {
		EnemyInstance first = Enter("3 0", "3 8");
		Assert.Equal(100, Hit(first, 100));
		Assert.Equal(200, Hit(lab.battleScene.enemyInstances[1], 100));

		// Each Enter rebuilds the wave, so first again names the plain enemy at index 0.
		first = Enter("3 0", "3 6");
		EnemyRound();
		Assert.Equal(50, Hit(first, 50, 1));
		Assert.Equal(0, Hit(lab.battleScene.enemyInstances[1], 50, 1));
	}

	[Fact]
	public void CanDamageWithOppositeElementOnlyV2WithOdinLetsItsOwnElementThroughInFull() {
		EnemyInstance enemy = Enter("3 0");
		// The attribute is built with true and activated by hand on a plain enemy rather than
		// coming from the wave data.
		EnemyAttribute odin = new CanDamageWithOppositeElementOnlyV2(true);
		enemy.attributes.Add(odin);
		odin.Activate(enemy);
		EnemyRound();
		Assert.Equal(50, Hit(enemy, 50, 1));
	}

	[Fact]
	public void CannotDamageIfHasChildFiltersEachHitOnceHoweverManyRoundsItsSummonsLive() {
		EnemyInstance boss = Enter("1 4", "3 0", "3 0", "3 0", "3 0");
		EnemyRound(3);
		EnemyRound(3);
		System.Delegate[] hooks = lab.battleScene.modifyAttackValueDelegate.GetInvocationList();
		// Two rounds with living summons still leave exactly one hook for the boss's attribute, so
		// repeated rounds do not add it again.
		Assert.Single(hooks, hook => hook.Target == boss.attributes[0]);
	}

	/// Three gems eaten before a hit (none fire), for the combo goal.
	static void EatThree() {
		// gems[0] is set to element 0 and passed as all three eaten gems; percent and more are
		// discarded.
		float percent = 1, more = 0;
		PuzzleGem gem = lab.puzzleManager.gems[0];
		gem.element = 0;
		lab.battleScene.BoardEventObjects.Trigger(TriggerType.beforeEatGem, 3, 0, 0, Vector3.zero, new[] { gem, gem, gem }, ref percent, ref more);
	}

	/// The combo goal the attribute keeps (the first of its saved values).
	static int Goal(EnemyAttribute combo) {
		// The array is sized for three saved values, and the goal is read from the first.
		int[] saved = new int[3];
		int counter = 0;
		combo.Save(saved, ref counter);
		return saved[0];
	}

	[Fact]
	public void DamageWithFixedComboKeepsTheGoalItStepsToAndEndsWithoutRuinStones() {
		// Goal 6, pending 3: the hit steps it down to 3, and a round end with no attack keeps 3.
		EnemyInstance enemy = Enter("3 7");
		EnemyRound();
		// Load takes the goal, the pending step and a third value, in the order Save writes them.
		enemy.attributes[0].Load(new[] { 6, 3, 0 });
		Hit(enemy, 50);
		Program.Run(1);
		// cd 9 keeps the enemy from attacking, giving a round end with no attack.
		enemy.enemyData.cd = 9;
		EnemyRound();
		Assert.Equal(3, Goal(enemy.attributes[0]));

		// An enemy whose ruin stones don't appear reaches the least goal.
		enemy = Enter("3 7");
		// With numRuinStones at 3, three eaten gems reach the least goal and the next hit of 100
		// is doubled.
		enemy.numRuinStones = 3;
		EatThree();
		Assert.Equal(200, Hit(enemy, 100));
	}

	[Fact]
	public void DamageWithFixedComboV2KeepsTheGoalItStepsToAndEndsWithoutRuinStones() {
		EnemyInstance enemy = Enter("3 8");
		enemy.attributes[0].Load(new[] { 6, 3, 0 });
		Hit(enemy, 50);
		Program.Run(1);
		EnemyRound();
		Assert.Equal(3, Goal(enemy.attributes[0]));

		enemy = Enter("3 8");
		enemy.numRuinStones = 3;
		EatThree();
		Assert.Equal(200, Hit(enemy, 100));
		Assert.False(Hooked(enemy.attributes[0]));
	}

	[Fact]
	public void OnlyLv2CanDamageRefusesHitsUntilALevel2GemIsEatenInTheRound() {
		EnemyInstance enemy = Enter("3 1");
		Transform shield = enemy.transform.Find("Sheild");
		Assert.True(shield.gameObject.activeSelf);
		Assert.Equal(0, Hit(enemy, 100));
		float percent = 1, more = 0;
		// This eat event drops the shield and opens the enemy to hits;
		// StartProcessPlayerRoundEvent closes it again for the new round.
		SkillInstance.EatComboEvent(3, 1, 0, Vector3.zero, new PuzzleGem[0], ref percent, ref more);
		Assert.False(shield.gameObject.activeSelf);
		Assert.Equal(100, Hit(enemy, 100));
		SkillInstance.StartProcessPlayerRoundEvent();
		Assert.Equal(0, Hit(enemy, 100));
		AssertCleanUp(enemy);
	}

	[Fact]
	public void AnEvolvedEnemyEvolvesItsRequirementForTheNextEvolution() {
		// The trait list 0,3,1,7 yields two traits, each saving one value: 2 for the first and 7
		// for the second.
		EnemyInstance enemy = Enter("3 0 0,3,1,7");
		int[] saved = new int[2];
		int counter = 0;
		enemy.traits[0].Save(saved, ref counter);
		enemy.traits[1].Save(saved, ref counter);
		Assert.Equal(new[] { 2, 7 }, saved);
	}
}
