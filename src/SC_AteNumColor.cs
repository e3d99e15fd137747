/*
 * A skill condition that counts how many distinct gem elements were eaten in combos during the
 * current whole round; IsValid compares that count with _num, either exactly or as a minimum. The
 * count and the per-element flags reset at each whole round end. Activate returns IsValid for the
 * outcome to poll.
 */
using UnityEngine;

public class SC_AteNumColor  : SkillCondition
{
	private readonly int _num;
	private readonly bool _countHeart;
	private readonly bool _isAboveOK;
	
	private int _elementCount;
	private bool[] eatenElement;
	
	public SC_AteNumColor(int num, bool countHeart, bool isAboveOK)
	{
		this._num = num;
		this._countHeart = countHeart;
		this._isAboveOK = isAboveOK;
		// Seven slots, one for each element index from 0 to 6.
		eatenElement = new bool[7] { false, false, false, false, false, false, false };
	}
	
	public override BoolDelegate Activate()
	{
		SkillInstance.eatComboEvent += EatComboFunc;
		SkillInstance.endWholeRoundEvent += EndWholeRoundFunc;
		return IsValid;
	}

	/// <summary>
	/// Met when the round has eaten _num colours (or more, when _isAboveOK).
	/// </summary>
	protected override bool IsValid()
	{
		return _isAboveOK ? _elementCount >= _num : _elementCount == _num;
	}

	public override void DeActivate()
	{
	    SkillInstance.eatComboEvent -= EatComboFunc;
	    SkillInstance.endWholeRoundEvent -= EndWholeRoundFunc;
	}
	
	private void EndWholeRoundFunc()
	{
		_elementCount = 0;
		eatenElement = new bool[7] { false, false, false, false, false, false, false };
	}

	private void EatComboFunc(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
	{
		// Each element counts once per round. Hearts are left out unless _countHeart is set, and a
		// left-out heart is never flagged, so it is checked and rejected again each time.
		if (!eatenElement[element])
		{
			if (!_countHeart && element == ConfigPuzzle.HEART)
				return;

			eatenElement[element] = true;
			_elementCount++;
		}
	}
}
