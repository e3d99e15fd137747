using UnityEngine;

/// <summary>
/// A leader skill that changes the board: every cooldown rounds (addCooldown more or less, as the
/// party skills change it), at the start of the player's round, numGems gems of the board turn into
/// the leader's element (TrainerBook.leaderElement). turnCounter counts the rounds left; a party
/// skill may bring it down, to effectCastTime at the least, and ask for the effect at once
/// (Labyrinth.skillReadyEvent).
/// </summary>
public class ChangeColorEffectLSModifier : PassiveSkill2
{
	public int cooldown;
	public int addCooldown;
	public int turnCounter;
	public float effectCastTime;
	int _numGems;

	public ChangeColorEffectLSModifier(int cooldown, int numGems)
	{
		this.cooldown = cooldown;
		_numGems = numGems;
	}

	public override void Activate(PlayerMonsterInstance caster)
	{
		TrainerBook.instance.leaderSkillModifier = this;
		turnCounter = cooldown + addCooldown;
		lab.skillReadyEvent = SkillReady;
		SkillInstance.startProcessPlayerRoundEvent += CountRound;
	}

	public override void DeActivate(PlayerMonsterInstance caster)
	{
		SkillInstance.startProcessPlayerRoundEvent -= CountRound;
		lab.skillReadyEvent = null;
		TrainerBook.instance.leaderSkillModifier = null;
	}

	void CountRound()
	{
		turnCounter--;
		SkillReady();
	}

	/// <summary>
	/// With no round left, the gems change and the count starts again.
	/// </summary>
	void SkillReady()
	{
		if (turnCounter > 0)
			return;
		int element = (int)TrainerBook.instance.leaderElement;
		int changed = 0;
		foreach (PuzzleGem gem in lab.puzzleManager.gems)
		{
			if (changed == _numGems)
				break;
			if (gem == null || gem.element == element)
				continue;
			gem.changeElement(element);
			changed++;
		}
		turnCounter = Mathf.Max(cooldown + addCooldown, 1);
	}
}
