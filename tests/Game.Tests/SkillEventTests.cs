/*
 * Checks the skill event hooks of a battle round. The first test attaches a recording handler to
 * every static SkillInstance event and plays one gem drag. It checks that the events arrive in the
 * expected order and that handlers changing damage by ref take effect. The second test activates a
 * combo-saving skill and follows its status through two rounds until it is removed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SkillEventTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void EachEventIsRaisedAtItsPointOfTheRoundAndWhatItsHandlersChangeTakesEffect() {
		// hits collects damage dealt to enemies, and hurts collects damage taken by the player.
		var raised = new List<string>();
		var hits = new List<float>();
		var hurts = new List<float>();
		// This stays -1 unless the second player damage stage runs and reports the reduction it
		// was given.
		int reduceSeen = -1;
		float expected = 0;
		VoidDelegate reInit = () => raised.Add("reInit"), zone = () => raised.Add("enterBattleZone"),
			appeared = () => raised.Add("enemyAppeared"), afterAppear = () => raised.Add("activateSkillAfterEnemyAppear"),
			round = () => raised.Add("startProcessPlayerRound"), move = () => raised.Add("startMoveGem"),
			fingerUp = () => raised.Add("fingerUp"), moveDown = () => raised.Add("beforeNewGemMoveDown"),
			attack1 = () => raised.Add("performPlayerAttack1"), attack2 = () => raised.Add("performPlayerAttack2"),
			attack3 = () => raised.Add("performPlayerAttack3"), enemyAttack = () => raised.Add("performEnemyAttack"),
			endRound = () => raised.Add("endWholeRound");
		// Records what the hit should be before the doubling handler: 260 times the attack type's
		// first factor times the combo multiplier, read when the event fires.
		VoidDelegate attack = () => { raised.Add("performPlayerAttack"); expected = 260 * SkillInstance.lab.playerDamageManager.attackType[0] * SkillInstance.lab.ComboMultiplier(); };
		VoidDelegateIntIntIntV3 eat = (int n, int lv2, int element, Vector3 pos, PuzzleGem[] gems, ref float percent, ref float more) => {
			raised.Add("eatCombo");
			// The combo's count must match the number of gems passed with it.
			Assert.Equal(n, gems.Length);
		};
		VoidDelegateRefFloatS damage00 = (PlayerMonsterInstance a, ref float d, int e, EnemyInstance ei, ref bool ie, bool t, int at) => raised.Add("alterToEnemyDamage00");
		VoidDelegateRefFloatS1 damage0 = (PlayerMonsterInstance a, float ori, ref float d, int e, EnemyInstance ei, ref bool ie, bool t, int at) => raised.Add("alterToEnemyDamage0");
		// Doubles the damage through its ref parameter, and the getHurtDamage handler later sees
		// the result.
		VoidDelegateRefFloatS doubleDamage = (PlayerMonsterInstance a, ref float d, int e, EnemyInstance ei, ref bool ie, bool t, int at) => { raised.Add("alterToEnemyDamage"); d *= 2; };
		VoidDelegateRefFloatSS afterDefence = (PlayerMonsterInstance a, ref float d, ref float od, int e, EnemyInstance ei, bool t, int at) => raised.Add("alterToEnemyDamageAfterDefence");
		VoidDelegateEIFI hit = (a, ei, d, e, at) => { raised.Add("getHurtDamage"); hits.Add(d); };
		VoidDelegateRefFloat finish = (ref float delay) => raised.Add("finishDamageEnemy");
		VoidDelegateEIBoolRefFloat separate = (EnemyInstance ei, ref bool still, ref float time) => raised.Add("separateEnemyAttack");
		// Sets the reduction by ref, and the next stage receives it by value.
		VoidDelegateRefFloatMB0 player0 = (ref float d, EnemyInstance ei, int e, bool direct, ref int reduce, ref bool inc, ref bool side, bool t) => { raised.Add("alterToPlayerDamage0"); reduce = 7; };
		// Halves the incoming damage to 15 and keeps the reduction it was handed.
		VoidDelegateRefFloatMB1 halve = (ref float d, EnemyInstance ei, int e, bool direct, int reduce, bool inc, bool side, bool t) => { raised.Add("alterToPlayerDamage"); reduceSeen = reduce; d /= 2; };
		VoidDelegateRefFloatMB1 player2 = (ref float d, EnemyInstance ei, int e, bool direct, int reduce, bool inc, bool side, bool t) => raised.Add("alterToPlayerDamage2");
		VoidDelegateRefFloatMB1 player3 = (ref float d, EnemyInstance ei, int e, bool direct, int reduce, bool inc, bool side, bool t) => raised.Add("alterToPlayerDamage3");
		VoidDelegateGetHurt2 hurt = (ei, d, e) => { raised.Add("getHurtDamage2"); hurts.Add(d); };
		VoidDelegateEII changeElement = (ei, e) => raised.Add("skillChangeElement " + e);

		// All of these are static event subscriptions, so each must be removed in the finally
		// block. Otherwise it would keep recording in later tests of the collection.
		SkillInstance.reInitEvent += reInit; SkillInstance.enterBattleZoneEvent += zone; SkillInstance.enemyAppearedEvent += appeared;
		SkillInstance.activateSkillAfterEnemyAppearEvent += afterAppear; SkillInstance.startProcessPlayerRoundEvent += round;
		SkillInstance.startMoveGemEvent += move; SkillInstance.fingerUpEvent += fingerUp; SkillInstance.eatComboEvent += eat;
		SkillInstance.eventCalledBeforeNewGemMoveDown += moveDown; SkillInstance.performPlayerAttackEvent += attack;
		SkillInstance.performPlayerAttack1Event += attack1; SkillInstance.performPlayerAttack2Event += attack2; SkillInstance.performPlayerAttack3Event += attack3;
		SkillInstance.alterToEnemyDamage00Event += damage00; SkillInstance.alterToEnemyDamage0Event += damage0; SkillInstance.alterToEnemyDamageEvent += doubleDamage;
		SkillInstance.alterToEnemyDamageAfterDefenceEvent += afterDefence; SkillInstance.getHurtDamageEvent += hit; SkillInstance.finishDamageEnemyEvent += finish;
		SkillInstance.performEnemyAttackEvent += enemyAttack; SkillInstance.separateEnemyAttackEvent += separate;
		SkillInstance.alterToPlayerDamage0Event += player0; SkillInstance.alterToPlayerDamageEvent += halve;
		SkillInstance.alterToPlayerDamage2Event += player2; SkillInstance.alterToPlayerDamage3Event += player3;
		SkillInstance.getHurtDamage2Event += hurt; SkillInstance.endWholeRoundEvent += endRound; SkillInstance.skillChangeElementEvent += changeElement;
		try {
			Labyrinth lab = BattleTests.EnterFloor();
			// Enemies get 100000 hp so none dies and the round runs through every damage stage.
			foreach (EnemyInstance enemy in lab.battleScene.enemyInstances)
				enemy.enemyData.hp = 100000;
			// A fixed seed makes the refill gems, and so the combos, the same on every run.
			Random.seed = 7;
			BattleTests.SetBoard(lab, BattleTests.WaterLineBoard);
			// One drag is one player round. Five seconds let it, the enemy attack and the start of
			// the next round play out.
			Program.Execute("drag gem8 gem2");
			Program.Run(5);
			// The element change is raised directly so it comes last in the record.
			SkillInstance.SkillChangeElementEvent(lab.battleScene.enemyInstances[1], 3);

			string[] order = { "reInit", "enterBattleZone", "enemyAppeared", "activateSkillAfterEnemyAppear", "startProcessPlayerRound",
				"startMoveGem", "fingerUp", "eatCombo", "beforeNewGemMoveDown", "performPlayerAttack", "performPlayerAttack1",
				"performPlayerAttack2", "performPlayerAttack3", "alterToEnemyDamage00", "alterToEnemyDamage0", "alterToEnemyDamage",
				"alterToEnemyDamageAfterDefence", "getHurtDamage", "finishDamageEnemy", "performEnemyAttack", "separateEnemyAttack",
				"alterToPlayerDamage0", "alterToPlayerDamage", "alterToPlayerDamage2", "alterToPlayerDamage3", "getHurtDamage2",
				"endWholeRound", "startProcessPlayerRound", "skillChangeElement 3" };
			// This is a subsequence match: names out of the expected order and repeats are
			// skipped. at counts how many expected names were found in order.
			int at = 0;
			foreach (string name in raised)
				if (at < order.Length && name == order[at])
					at++;
			Assert.Equal(order.Length, at);
			// The doubled hit, the halved attack of 30, and the first stage's choice seen by the next.
			Assert.Equal((int)(2 * expected), (int)hits[0]);
			Assert.All(hurts, d => Assert.Equal(15, d));
			// Every hit taken was 15, and nothing else changed the player's hp.
			Assert.Equal(lab.maxHp - 15 * hurts.Count, lab.hp);
			Assert.Equal(7, reduceSeen);
		} finally {
			SkillInstance.reInitEvent -= reInit; SkillInstance.enterBattleZoneEvent -= zone; SkillInstance.enemyAppearedEvent -= appeared;
			SkillInstance.activateSkillAfterEnemyAppearEvent -= afterAppear; SkillInstance.startProcessPlayerRoundEvent -= round;
			SkillInstance.startMoveGemEvent -= move; SkillInstance.fingerUpEvent -= fingerUp; SkillInstance.eatComboEvent -= eat;
			SkillInstance.eventCalledBeforeNewGemMoveDown -= moveDown; SkillInstance.performPlayerAttackEvent -= attack;
			SkillInstance.performPlayerAttack1Event -= attack1; SkillInstance.performPlayerAttack2Event -= attack2; SkillInstance.performPlayerAttack3Event -= attack3;
			SkillInstance.alterToEnemyDamage00Event -= damage00; SkillInstance.alterToEnemyDamage0Event -= damage0; SkillInstance.alterToEnemyDamageEvent -= doubleDamage;
			SkillInstance.alterToEnemyDamageAfterDefenceEvent -= afterDefence; SkillInstance.getHurtDamageEvent -= hit; SkillInstance.finishDamageEnemyEvent -= finish;
			SkillInstance.performEnemyAttackEvent -= enemyAttack; SkillInstance.separateEnemyAttackEvent -= separate;
			SkillInstance.alterToPlayerDamage0Event -= player0; SkillInstance.alterToPlayerDamageEvent -= halve;
			SkillInstance.alterToPlayerDamage2Event -= player2; SkillInstance.alterToPlayerDamage3Event -= player3;
			SkillInstance.getHurtDamage2Event -= hurt; SkillInstance.endWholeRoundEvent -= endRound; SkillInstance.skillChangeElementEvent -= changeElement;
		}
	}

	[Fact]
	public void AStatusActsForItsTurnsThroughTheRoundHooksAndEndsWithItsEffectUndone() {
		Labyrinth lab = BattleTests.EnterFloor();
		// Activating the skill on the first player monster adds a status to the round data and a
		// StatusMono child that points back to it.
		new SaveCombo(2, 1).Activate(lab.playerMonsterInstArray[0]);
		Status status = lab.battleScene.roundAffectDatas[0];
		Assert.IsType<SaveComboStatus>(status);
		Assert.Same(status, lab.battleScene.transform.Find("SaveComboStatus").GetComponent<StatusMono>().status);

		foreach (EnemyInstance enemy in lab.battleScene.enemyInstances)
			enemy.enemyData.hp = 100000;
		Random.seed = 7;
		BattleTests.SetBoard(lab, BattleTests.WaterLineBoard);
		int kept = 0;
		// Records the combo count at the end of the first round; the handler is removed right
		// after the drag.
		VoidDelegate atEnd = () => kept = lab.combo;
		SkillInstance.endWholeRoundEvent += atEnd;
		try {
			Program.Execute("drag gem8 gem2");
			Program.Run(5);
		} finally {
			SkillInstance.endWholeRoundEvent -= atEnd;
		}

		// The round's combos carry into the next round; after its second round it is over.
		Assert.True(kept >= 1);
		Assert.Equal(kept, lab.combo);
		// One turn is left after the first round, and the second drag uses it up.
		Assert.Equal(1, status.turnsFromNow());
		Program.Execute("drag gem0 gem1");
		Program.Run(5);
		// Once over, the status leaves the round data and its child object is gone from the scene.
		Assert.Empty(lab.battleScene.roundAffectDatas);
		Assert.Null(lab.battleScene.transform.Find("SaveComboStatus"));
		int[] saved = new int[3];
		int counter = 0;
		// Save writes the status into the array starting at counter. counter is passed by ref so a
		// caller can append further records.
		status.Save(saved, ref counter);
		Assert.Equal(1, saved[0]);
		Assert.Equal(0, saved[1]);
	}
}
