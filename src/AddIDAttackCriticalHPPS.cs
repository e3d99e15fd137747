/*
 * Multiplies the damage and HP multipliers of a chosen set of party monsters, but only when the
 * first player attack event after Activate fires; DeActivate unsubscribes and divides the same
 * factors back out. The attack value is used directly as a factor, while the HP value is stored
 * negated and applied as 1 + value. validPlayerMonsters also serves as the applied flag: null
 * means nothing has been multiplied yet.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddIDAttackCriticalHPPS : PartySkill
{
	private float[] _attackPercent;
	private float[] _hpPercent;
	/// <summary>
	/// When true, every party monster is chosen without any comparison.
	/// </summary>
	bool _nonRepeatID;

	/// <summary>
	/// Non-null only between the first attack event and DeActivate, so its state decides both
	/// whether to apply and whether to undo.
	/// </summary>
	PlayerMonsterInstance[] validPlayerMonsters;
	
	public AddIDAttackCriticalHPPS(float attackPercent, float hpPercent, bool nonRepeatID = false)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.AddIDAttackCriticalHP;

		_attackPercent = new float[MAX_NUMBER_MATCH_FOR_SKILL - MATCH_REQUIREMENT_FOR_SKILL + 1];
		
		for(int i = MATCH_REQUIREMENT_FOR_SKILL; i <= MAX_NUMBER_MATCH_FOR_SKILL; i++)
			_attackPercent[i - MATCH_REQUIREMENT_FOR_SKILL] = attackPercent;
		
		_hpPercent = new float[MAX_NUMBER_MATCH_FOR_SKILL - MATCH_REQUIREMENT_FOR_SKILL + 1];
		
		for(int i = MATCH_REQUIREMENT_FOR_SKILL; i <= MAX_NUMBER_MATCH_FOR_SKILL; i++)
			_hpPercent[i - MATCH_REQUIREMENT_FOR_SKILL] = -hpPercent;

		_nonRepeatID = nonRepeatID;
	}

	/// <summary>
	/// Nothing is applied until the player's attack event fires. The first attack applies the
	/// multipliers, once, until DeActivate.
	/// </summary>
	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);

		_battleController.OnAttackPlayerEvent += this.PerformPlayerAttackFunc;
	}
	public override void DeActivate()
	{
		_battleController.OnAttackPlayerEvent -= this.PerformPlayerAttackFunc;
		// If no attack happened since Activate, nothing was multiplied and nothing must be
		// divided.
		if (validPlayerMonsters == null)
			return;
		foreach (PlayerMonsterInstance playerMonster in validPlayerMonsters)
		{
			playerMonster.damageMultipier /= _attackPercent[numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL];
			playerMonster.hpMultipier /= (1f + _hpPercent[numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL]);
		}
		// Reset so that a later activation applies the multipliers again on its first attack.
		validPlayerMonsters = null;
	}

	void PerformPlayerAttackFunc()
	{
		if (validPlayerMonsters != null)
			return;
		// IDs already recorded for earlier slots; the same-ID conditions below test membership in
		// this set.
		HashSet<int> monsterID = new HashSet<int>();

		if(_nonRepeatID == true)
			validPlayerMonsters = _playerMonsters.ToArray();
		else
		{
			// Otherwise, each slot is filled by comparing damageMultipier with the other monsters,
			// and with same-ID monsters in particular; each slot keeps its own monster, so each is
			// chosen once.
			validPlayerMonsters = new PlayerMonsterInstance[_playerMonsters.Count];

			for (int i = 0; i < _playerMonsters.Count; i++)
			{
				for(int j = 0; j < _playerMonsters.Count; j++)
				{
					if(i != j)
					{
						// Inside this branch the two IDs are equal, so each condition below
						// reduces to whether the ID is already in monsterID, regardless of the
						// damage comparison.
						if(_playerMonsters[i].monsterID == _playerMonsters[j].monsterID)
					{
						if(_playerMonsters[i].damageMultipier <= _playerMonsters[j].damageMultipier
						   && ( monsterID.Contains(_playerMonsters[i].monsterID) == false && _playerMonsters[i].monsterID != _playerMonsters[j].monsterID || monsterID.Contains(_playerMonsters[i].monsterID)) )
						{
							validPlayerMonsters[i] = _playerMonsters[i];
						}
						else
						if(_playerMonsters[i].damageMultipier > _playerMonsters[j].damageMultipier
						   && ( monsterID.Contains(_playerMonsters[i].monsterID) == false && _playerMonsters[i].monsterID != _playerMonsters[j].monsterID || monsterID.Contains(_playerMonsters[i].monsterID)) )
						{
							validPlayerMonsters[i] = _playerMonsters[i];
						}
					}
					}
					else
					{
						// Between different IDs, slot i takes its own monster as soon as any other
						// monster has a damageMultipier at least as large.
						if(_playerMonsters[i].damageMultipier <= _playerMonsters[j].damageMultipier)
						{
							validPlayerMonsters[i] = _playerMonsters[i];
						}
					}
				}
				// Records the ID of slot i after it has been compared against every other monster.
				monsterID.Add(validPlayerMonsters[i].monsterID);
			}
		}

		foreach (PlayerMonsterInstance playerMonster in validPlayerMonsters)
		{
			// For example, an attack factor of 1.5 turns a damageMultipier of 2 into 3, and
			// DeActivate divides 3 by 1.5 back to 2.
			playerMonster.damageMultipier *= _attackPercent[numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL];
			playerMonster.hpMultipier *= (1f + _hpPercent[numMatchTypeActivated - MATCH_REQUIREMENT_FOR_SKILL]);
		}
	}
}
