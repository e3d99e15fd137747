using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A party skill: the team's cards that bring the same one (their monster's partySkillId, a
/// TrainerBook.SkillType), MATCH_REQUIREMENT_FOR_SKILL of them at least, put it in force for the
/// battle (TrainerBook). Activate takes the number of them (numMatchTypeActivated), their card ids
/// and the id of the card that leads them, whose element is the skill's target (_elementTarget);
/// the skill acts on their monsters (_playerMonsters) through the battle (_battleController) and its
/// book (tbook); DeActivate takes its effect off.
/// </summary>
public abstract class PartySkill
{
	public const int MATCH_REQUIREMENT_FOR_SKILL = 2;
	public const int MAX_NUMBER_MATCH_FOR_SKILL = 6;

	protected int _implementedSkillID;
	protected bool _desactivateByDeckLeaderSkill;
	protected bool _desactivateByEveryThing;
	protected int _predictedTurnCounter;

	protected int numMatchTypeActivated;
	protected int _elementTarget;
	protected List<PlayerMonsterInstance> _playerMonsters = new List<PlayerMonsterInstance>();
	protected TrainerBook tbook;
	protected Labyrinth _battleController;

	IEnumerator _routine;
	Coroutine _coroutine;

	public virtual void Activate(int num, List<int> cardIDs, int id)
	{
		numMatchTypeActivated = num;
		tbook = TrainerBook.instance;
		_battleController = SkillInstance.lab;
		_playerMonsters.Clear();
		foreach (PlayerMonsterInstance playerMonster in _battleController.playerMonsterInstArray)
		{
			if (cardIDs.Contains(playerMonster.card.cardId))
				_playerMonsters.Add(playerMonster);
			if (playerMonster.card.cardId == id)
				_elementTarget = playerMonster.element;
		}
	}

	public abstract void DeActivate();

	/// <summary>
	/// The skill's routine runs on the battle.
	/// </summary>
	protected Coroutine StartCoroutine(IEnumerator routine)
	{
		_routine = routine;
		_coroutine = _battleController.StartCoroutine(routine);
		return _coroutine;
	}

	/// <summary>
	/// The skill's routine stops waiting: it runs to its end at once (the battle's party skills are
	/// no longer activated when they are deactivated).
	/// </summary>
	protected void ForceStop()
	{
		if (_routine == null)
			return;
		if (_coroutine != null && _battleController != null)
			_battleController.StopCoroutine(_coroutine);
		while (_routine.MoveNext())
		{
		}
		_routine = null;
	}

	protected static void print(object message)
	{
		Debug.Log(message);
	}
}
