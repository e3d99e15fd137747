/*
 * Maps each kind of active skill to the text the info box shows. Ids below EraseGemAndDamage each
 * name one skill. At and above it lies a block of ids, one for each pair of erase and damage
 * elements, and Get folds the whole block onto one shared text. The passive group ids for one race
 * are a base plus the race number.
 */
using System.Collections.Generic;

/// <summary>
/// What the active skills do: the id of each kind of skill (ActiveSkill.activeSkillType) and its
/// text, which the skill info box shows.
/// </summary>
public static class SkillDescription
{
	/// <summary>
	/// Each id from 1 to 31 has its own entry in _texts. They must stay below EraseGemAndDamage, or
	/// Get reads them as part of that block and shows its text instead.
	/// </summary>
	public const int ChangeTheGemTypeActiveSkill = 1;
	public const int ChangeTheGemType2ActiveSkill = 2;
	public const int activeSkillID_ChangeToAllLvGemActiveSkill = 3;
	public const int activeSkillID_ChangePuzzleLv = 4;
	public const int ChangePuzzleGemBaseOnCD = 5;
	public const int DropHeartToDropOtherAS = 6;
	public const int NotDropElementAS = 7;
	public const int GoodLuckDropAS = 8;
	public const int ChangeHPTo1AndDamage = 9;
	public const int MixMonsters_As = 10;
	public const int UseHptoAttack = 11;
	public const int AddBloodAbsolute = 12;
	public const int RecoverWhenAttack = 13;
	public const int AddEnemyCD = 14;
	public const int AddEnemyCDbyElement = 15;
	public const int TurnEnemy = 16;
	public const int ChangeEnemyElement = 17;
	public const int ChangeEnemyElementAndIncreaseOppositeDamageAS = 18;
	public const int Burning = 19;
	public const int comboEmblemAS = 20;
	public const int AccumulateAttackToNextRoundAS = 21;
	public const int AddEatGemAttackAS = 22;
	public const int AttackAllAS = 23;
	public const int ChangeAttackElementAndSingleAttackUp = 24;
	public const int DragonAttackUpAndReduceDamage = 25;
	public const int IncreaseAttackIfContinueCombo = 26;
	public const int LessBloodMoreAttack = 27;
	public const int MaxAttackForRaceAS = 28;
	public const int RemoveAllCDAndDamage = 29;
	public const int SaverPower = 30;
	public const int ReturnAttackAndHpOverPercentNoDie = 31;

	/// <summary>
	/// EraseGemAndDamage's ids start here: one for each element it erases and element it deals.
	/// </summary>
	public const int EraseGemAndDamage = 100;

	/// <summary>
	/// Spreads the pairs by rows of MAX_ELEMENT. With M for MAX_ELEMENT, erasing element 2 and
	/// dealing element 1 gives 100 + 2M + 1. Each pair gets a distinct id only while damageElement
	/// stays below MAX_ELEMENT.
	/// </summary>
	public static int getActiveSkillID_EraseGemAndDamage(int eraseElement, int damageElement)
	{
		return EraseGemAndDamage + eraseElement * PuzzleManager.MAX_ELEMENT + damageElement;
	}

	/// <summary>
	/// Only the base id of the EraseGemAndDamage block is a key here. Get maps every id of that
	/// block to this base entry, so there is no entry for each pair.
	/// </summary>
	static Dictionary<int, string> _texts = new Dictionary<int, string> {
		{ ChangeTheGemTypeActiveSkill, "Turns the gems of one element into another" },
		{ ChangeTheGemType2ActiveSkill, "Turns the gems of two elements into a third" },
		{ activeSkillID_ChangeToAllLvGemActiveSkill, "Raises every gem to level 2" },
		{ activeSkillID_ChangePuzzleLv, "Raises the gems of one element to level 2" },
		{ ChangePuzzleGemBaseOnCD, "Turns gems into one element, more the longer the skill charges" },
		{ DropHeartToDropOtherAS, "Hearts drop as another element for some turns" },
		{ NotDropElementAS, "One element stops dropping for some turns" },
		{ GoodLuckDropAS, "Gems drop at level 2 for some turns" },
		{ ChangeHPTo1AndDamage, "Leaves the team 1 HP and hits every enemy hard" },
		{ MixMonsters_As, "The whole team's attack in one hit" },
		{ UseHptoAttack, "Spends HP to raise the attack for some turns" },
		{ AddBloodAbsolute, "Heals the team" },
		{ RecoverWhenAttack, "Heals by a share of the damage dealt for some turns" },
		{ AddEnemyCD, "Delays every enemy's attack by a turn" },
		{ AddEnemyCDbyElement, "Delays the attacks of enemies of an element" },
		{ TurnEnemy, "The enemies do not attack for some turns" },
		{ ChangeEnemyElement, "Turns the enemies into another element for some turns" },
		{ ChangeEnemyElementAndIncreaseOppositeDamageAS, "Turns the enemies into another element and raises the damage of the element strong against it" },
		{ Burning, "Sets the enemies on fire: they burn each turn" },
		{ comboEmblemAS, "Damage grows each turn while the combos stay few" },
		{ AccumulateAttackToNextRoundAS, "This turn's combos carry into the next turns" },
		{ AddEatGemAttackAS, "The gems eaten hit harder for some turns" },
		{ AttackAllAS, "The team's attacks hit every enemy for some turns" },
		{ ChangeAttackElementAndSingleAttackUp, "The team attacks in another element, a single combo harder" },
		{ DragonAttackUpAndReduceDamage, "Dragons hit harder, the damage taken falls and a share of it strikes back at the turn's end" },
		{ IncreaseAttackIfContinueCombo, "The attack grows each turn the combos go on" },
		{ LessBloodMoreAttack, "The lower the HP, the harder the attack for some turns" },
		{ MaxAttackForRaceAS, "Raises the attack of some races for some turns" },
		{ RemoveAllCDAndDamage, "Charges the team's skills and raises their attack for some turns" },
		{ SaverPower, "Raises the attack for some turns" },
		{ ReturnAttackAndHpOverPercentNoDie, "Returns a share of the damage and survives a deadly hit for some turns" },
		{ EraseGemAndDamage, "Turns one element's gems into hearts and hits the enemy for each" },
	};

	/// <summary>
	/// The text of a skill's id ("" for a skill that does nothing).
	/// </summary>
	public static string Get(int id)
	{
		string text;
		// Any id at or above 100 is looked up as 100, so an id such as 100 + 3M + 2 gets the
		// EraseGemAndDamage text. Ids under 100 with no entry (0, negatives, 32 to 99) fall
		// through TryGetValue to the empty string.
		return _texts.TryGetValue(id < EraseGemAndDamage ? id : EraseGemAndDamage, out text) ? text : "";
	}

	/// <summary>
	/// The passive skills' groups (PassiveSkill2.groupId: the key of the stat buff a passive keeps
	/// on its caster): a skill's id in the passive skill table, or for a skill of one race its
	/// group's base and the race.
	/// </summary>
	public const int groupID_PowerUpIfHadnotAttack = 149;
	/// <summary>
	/// Group 151 is a passive's own table id, like 149. Groups 1000 and 1100 are bases to which a
	/// race number is added.
	/// </summary>
	public const int groupID_AddAttack_moveGemTime = 151;
	/// <summary>
	/// Race groups fill 1000 upward. A race of 100 or more would reach 1100 and share an id with
	/// the other base's groups.
	/// </summary>
	public const int groupID_RecoverHpByDamageRace = 1000;
	public const int groupID_DamageUpByRaceHP = 1100;

	/// <summary>
	/// Race 3 gives group 1003, so each race keeps its own buff key under this passive.
	/// </summary>
	public static int getGroupID_RecoverHpByDamageRace(int race)
	{
		return groupID_RecoverHpByDamageRace + race;
	}

	/// <summary>
	/// Race 3 gives group 1103. Adding to a base 100 above the other keeps these apart from the
	/// recover groups for races below 100.
	/// </summary>
	public static int getGroupID_DamageUpByRaceHP(int race)
	{
		return groupID_DamageUpByRaceHP + race;
	}
}
