/*
 * Checks that active skills rewrite the board's gems and what later drops onto it. Each cast is
 * checked on the live gem array, and SetBoard restores a board between casts. Drop skills are
 * sampled through Drops before and after counted turns, to show that their effect ends. Dispose
 * ends the battle after every test.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// The skills that change the board's gems and what drops onto it.
[Collection("engine")]
public class BoardSkillTests : System.IDisposable {
	public void Dispose() {
		ActiveSkillTests.EndBattle();
	}

	[Fact]
	public void GemSkillsTurnGemsIntoOtherElementsAndRaiseTheirLevels() {
		Labyrinth lab = ActiveSkillTests.Battle();
		PuzzleGem[] gems = lab.puzzleManager.gems;
		// These counts are taken once, on the board Battle sets up. The checks after skills 201
		// and 207 expect a board with the same element-0 count, so each SetBoard must rebuild that
		// same mix.
		int water = gems.Count(gem => gem.element == 0), fire = gems.Count(gem => gem.element == 1);

		ActiveSkillTests.Use(lab, 201);
		Assert.Equal(0, gems.Count(gem => gem.element == 1));
		Assert.Equal(water + fire, gems.Count(gem => gem.element == 0));

		ActiveSkillTests.SetBoard(lab);
		ActiveSkillTests.Use(lab, 204);
		Assert.DoesNotContain(gems, gem => gem.element == 1 || gem.element == 2);

		ActiveSkillTests.SetBoard(lab);
		ActiveSkillTests.Use(lab, 206);
		Assert.All(gems, gem => Assert.Equal(gem.element == 0 ? 2 : 1, gem.lv));
		ActiveSkillTests.Use(lab, 205);
		Assert.All(gems, gem => Assert.Equal(2, gem.lv));

		// Based on the caster's cooldown (1): one gem, a level-one gem of another element first.
		ActiveSkillTests.SetBoard(lab);
		// Every gem except the one at position 1 goes to level 2, which leaves the one-gem skill a
		// single level-one target. The assert on gems[1] assumes that index holds position 1.
		foreach (PuzzleGem gem in gems)
			gem.lv = gem.pos == 1 ? 1 : 2;
		ActiveSkillTests.Use(lab, 207);
		Assert.Equal(water + 1, gems.Count(gem => gem.element == 0));
		Assert.Equal(0, gems[1].element);
	}

	/// The elements and levels of new gems, as the board drops them after a move.
	static List<(int element, int lv)> Drops(Labyrinth lab) {
		List<(int, int)> drops = new List<(int, int)>();
		PuzzleGem gem = lab.puzzleManager.gems[0];
		// The same gem is dropped 100 times, so it ends with the element and level of the last
		// drop. The Contains checks rely on 100 draws being enough for any droppable element to
		// appear at least once.
		for (int i = 0; i < 100; i++) {
			PuzzleManager.puzzleAppearanceControllerS.Drop(gem);
			drops.Add((gem.element, gem.lv));
		}
		return drops;
	}

	[Fact]
	public void DropSkillsChangeWhatDropsUntilTheyEnd() {
		Labyrinth lab = ActiveSkillTests.Battle();

		ActiveSkillTests.Use(lab, 209);
		Assert.DoesNotContain(Drops(lab), gem => gem.element == ConfigPuzzle.HEART);
		ActiveSkillTests.CountTurns(lab, 3);
		Assert.Contains(Drops(lab), gem => gem.element == ConfigPuzzle.HEART);

		ActiveSkillTests.Use(lab, 210);
		Assert.DoesNotContain(Drops(lab), gem => gem.element == 0);
		ActiveSkillTests.CountTurns(lab, 3);
		Assert.Contains(Drops(lab), gem => gem.element == 0);

		ActiveSkillTests.Use(lab, 211);
		SkillInstance.FingerUpEvent();
		Assert.All(Drops(lab), gem => Assert.Equal(2, gem.lv));
		ActiveSkillTests.CountTurns(lab, 2);
		Assert.All(Drops(lab), gem => Assert.Equal(1, gem.lv));
	}
}
