using System.Collections.Generic;

/// <summary>
/// The team's book of skills in a battle (instance, from its start to its end): the leader's element
/// (leaderElement) and the leader skill that changes the board (leaderSkillModifier, while the
/// leader's passive is one); it puts in force the passives of the leader's and the helper's leader
/// skills (PassiveSkill2) and the party skills that the team's cards bring (initPartySkill, by
/// SkillType), and takes them all off when the battle ends.
/// </summary>
public class TrainerBook
{
	public enum SkillType
	{
		NONE, ReduceCDRoundToNonLeader, AddAttackRecoverToRace, AddIDAttackCriticalHP, ChangeToLeaderElement,
		DuckSkill, IgnoreAttack, IncreaseAttackWhenLowHP, IncreaseChanceOfDropElement, IncreaseComboEffect,
		IncreaseLv2GemEffect
	}

	public static TrainerBook instance;

	public static PartySkillDelegate[] initPartySkill = {
		null,
		() => new ReduceCDRoundToNonLeaderPS(1),
		() => new AddAttackRecoverToRace((int)Monster.RacialType.HUMAN, 0.2f, 0.2f),
		() => new AddIDAttackCriticalHPPS(1.5f, 0.1f),
		() => new ChangeToLeaderElementPS(),
		() => new DuckSkill(),
		() => new IgnoreAttackPS(0.1f, 0.15f, 0.2f, 0.25f, 0.3f),
		() => new IncreaseAttackWhenLowHPPS(0.5f, 0.6f, 0.7f, 0.8f, 1f),
		() => new IncreaseChanceOfDropElementPS(2, 5),
		() => new IncreaseComboEffectPS(0.05f),
		() => new IncreaseLv2GemEffectPS(0.5f)
	};

	public Monster.Element leaderElement;

	public PassiveSkill2 leaderSkillModifier;

	List<PartySkill> _partySkills = new List<PartySkill>();

	Labyrinth _lab;

	/// <summary>
	/// The battle's start: the book of a battle left unfinished closes first.
	/// </summary>
	public TrainerBook(Labyrinth lab)
	{
		if (instance != null)
			instance.Close();
		instance = this;
		_lab = lab;
		PlayerMonsterInstance leader = lab.playerMonsterInstArray[0];
		leaderElement = (Monster.Element)leader.element;
		Card helperCard = GameDynamicData.data.userInfo.helperCard;
		PassiveSkill2.ActivatePassiveSkill(leader, helperCard != null ? helperCard.instance : null);

		lab._activated = true;
		Dictionary<int, List<int>> cardIDs = new Dictionary<int, List<int>>();
		foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
		{
			int skillType = playerMonster.card.partySkillId;
			if (skillType <= 0 || skillType >= initPartySkill.Length)
				continue;
			if (!cardIDs.ContainsKey(skillType))
				cardIDs[skillType] = new List<int>();
			cardIDs[skillType].Add(playerMonster.card.cardId);
		}
		foreach (KeyValuePair<int, List<int>> match in cardIDs)
		{
			if (match.Value.Count < PartySkill.MATCH_REQUIREMENT_FOR_SKILL)
				continue;
			PartySkill partySkill = initPartySkill[match.Key]();
			partySkill.Activate(match.Value.Count, match.Value, match.Value[0]);
			_partySkills.Add(partySkill);
		}
		SkillInstance.exitGameplayEvent += Close;
	}

	/// <summary>
	/// The battle's end: the party skills stop, then the passives.
	/// </summary>
	public void Close()
	{
		SkillInstance.exitGameplayEvent -= Close;
		_lab._activated = false;
		foreach (PartySkill partySkill in _partySkills)
			partySkill.DeActivate();
		_partySkills.Clear();
		PassiveSkill2.ClearPassiveSkill();
		if (instance == this)
			instance = null;
	}
}
