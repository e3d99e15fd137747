/*
 * Checks skill conditions and outcomes on a battle set up by PassiveSkillTests, whose Enter, Eat
 * and Attack helpers play gems and read the leader's attack. A condition's Activate returns a
 * BoolDelegate that tells whether the condition holds at that moment.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SkillConditionTests : IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// <summary>
	/// This is used for its battle helpers, and there is a fresh one per test because xUnit makes a
	/// new instance of this class per test.
	/// </summary>
	PassiveSkillTests battle = new PassiveSkillTests();

	[Fact]
	public void TheColoursEatenInARoundMeetTheConditionUntilTheRoundEnds() {
		battle.Enter();
		var condition = new SC_AteNumColor(2, false, false);
		BoolDelegate isValid = condition.Activate();
		battle.Eat(0, 3, 0);
		battle.Eat(ConfigPuzzle.HEART, 3, 0);
		// Per the asserts, hearts do not count: one colour plus hearts is not enough, two colours
		// meet the condition, and a third breaks it.
		Assert.False(isValid());
		battle.Eat(1, 3, 0);
		battle.Eat(1, 3, 0);
		Assert.True(isValid());
		battle.Eat(2, 3, 0);
		Assert.False(isValid());
		// After the round ends the count starts over, and after DeActivate the check stays false.
		SkillInstance.EndWholeRoundEvent();
		battle.Eat(0, 3, 0);
		Assert.False(isValid());
		condition.DeActivate();
		battle.Eat(1, 3, 0);
		Assert.False(isValid());
	}

	[Fact]
	public void OutcomesActWhileTheirConditionIsMetAndStopWhenTakenOff() {
		battle.Enter();
		PassiveSkill2.DeactivatePassiveSkill();
		PlayerMonsterInstance leader = battle.leader;
		PlayerMonsterInstance executed = null;
		battle.lab.OnSkillExcuteEvent += outcome => executed = outcome.battleController.currentActivatedPlayerMonster;

		var raceAbility = new OutcomePassiveSkill(new SC_AteNumColor(2, false, true), new SO_IncreaseRaceAbility(new[] { 1 }, 50));
		raceAbility.Activate(leader);
		battle.Eat(0, 3, 0);
		Assert.Equal(260, battle.Attack());
		battle.Eat(1, 3, 1);
		// 260 with 50 percent more is 390, once colours 0 and 1 have both been eaten.
		Assert.Equal(390, battle.Attack());
		Assert.Same(leader, executed);
		raceAbility.DeActivate(leader);
		Assert.Equal(260, battle.Attack());

		int met = 0;
		var reset = new SO_ChanceToResetCDImmediately(100);
		reset.eventCalledWhenConditionMet += () => met++;
		var resetCD = new OutcomePassiveSkill(new SC_AteNumColor(1, false, true), reset);
		resetCD.Activate(leader);
		battle.Eat(0, 3, 0);
		SkillInstance.ExitGameplayEvent();
		Assert.Equal(Time.time, leader.StartSkillChargeTime);
		Assert.Equal(0, met);
		// The charge time is reset at once, but the met event fires only on a later frame.
		Program.Run(1);
		Assert.Equal(1, met);
		resetCD.DeActivate(leader);
		SkillInstance.ExitGameplayEvent();
		Program.Run(1);
		Assert.Equal(1, met);
	}
}
