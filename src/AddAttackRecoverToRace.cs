/*
 * Gives every party monster of one race an additive bonus to damage and MP recovery, sized by how
 * many cards formed the match. Activate adds the entry chosen by cardIDs.Count and DeActivate
 * subtracts the entry chosen by numMatchTypeActivated, so both must resolve to the same index for
 * the bonus to be fully removed.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddAttackRecoverToRace : PartySkill
{
	private float[] _attackPercent;
	private float[] _recoverPercent;
	private int _race;

	/// <summary>
	/// Takes one value per match count, stored as given; each array needs an entry for every count
	/// from MATCH_REQUIREMENT_FOR_SKILL to MAX_NUMBER_MATCH_FOR_SKILL.
	/// </summary>
	public AddAttackRecoverToRace(int race, float[] attackPercent, float[] recoverPercent)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.AddAttackRecoverToRace;
		_race = race;
		_attackPercent = attackPercent;
		_recoverPercent = recoverPercent;
	}

	public AddAttackRecoverToRace(int race, float attackPercent, float recoverPercent)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.AddAttackRecoverToRace;
		_race = race;
		// One slot per match count, inclusive at both ends: for example a requirement of 2 and a
		// maximum of 6 gives 5 slots, each holding the same value.
		_attackPercent = new float[MAX_NUMBER_MATCH_FOR_SKILL - MATCH_REQUIREMENT_FOR_SKILL + 1];

		for(int i = MATCH_REQUIREMENT_FOR_SKILL; i <= MAX_NUMBER_MATCH_FOR_SKILL; i++)
			_attackPercent[i - MATCH_REQUIREMENT_FOR_SKILL] = attackPercent;

		_recoverPercent = new float[MAX_NUMBER_MATCH_FOR_SKILL - MATCH_REQUIREMENT_FOR_SKILL + 1];

		for(int i = MATCH_REQUIREMENT_FOR_SKILL; i <= MAX_NUMBER_MATCH_FOR_SKILL; i++)
			_recoverPercent[i - MATCH_REQUIREMENT_FOR_SKILL] = recoverPercent;
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);
		for (int j = 0; j < _playerMonsters.Count; j++)
			if (_playerMonsters[j].monsterPocket.race == _race)
			{
				// For example, a 4-card match with a requirement of 2 reads slot 2.
				_playerMonsters[j].addDamageMultipier += _attackPercent[cardIDs.Count - MATCH_REQUIREMENT_FOR_SKILL];
				_playerMonsters[j].addRecoverMPMultipier += _recoverPercent[cardIDs.Count - MATCH_REQUIREMENT_FOR_SKILL];
			}
	}

	public override void DeActivate()
	{
		for (int j = 0; j < _playerMonsters.Count; j++)
			if (_playerMonsters[j].monsterPocket.race == _race)
			{
				_playerMonsters[j].addDamageMultipier -= _attackPercent[numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL];
				_playerMonsters[j].addRecoverMPMultipier -= _recoverPercent[numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL];
			}
	}
}
