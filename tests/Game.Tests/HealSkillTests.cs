using Xunit;

/// The skills that heal the team, and the status that stops heals.
[Collection("engine")]
public class HealSkillTests : System.IDisposable {
	public void Dispose() {
		ActiveSkillTests.EndBattle();
	}

	[Fact]
	public void HealSkillsHealTheTeamAStatusStopsEveryHealWhileItLasts() {
		Labyrinth lab = ActiveSkillTests.Battle();
		lab.ChangeHP(-800);
		int hp = lab.hp;
		ActiveSkillTests.Use(lab, 203);
		Assert.Equal(hp + 500, lab.hp);

		// A share (0.2) of each hit heals for 3 turns.
		ActiveSkillTests.Use(lab, 215);
		ActiveSkillTests.Hit(lab, 100, 0);
		Assert.Equal(hp + 520, lab.hp);
		ActiveSkillTests.CountTurns(lab, 3);
		ActiveSkillTests.Hit(lab, 100, 0);
		Assert.Equal(hp + 520, lab.hp);

		new CannotRecoverStatus(1, 0).Activate();
		lab.Recover(100, true);
		Assert.Equal(hp + 520, lab.hp);
		ActiveSkillTests.CountTurns(lab, 1);
		lab.Recover(100, false);
		Assert.Equal(hp + 620, lab.hp);
	}
}
