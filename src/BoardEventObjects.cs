using UnityEngine;

/// <summary>
/// The board's events that enemy abilities add, each with the combo eaten, at its TriggerType.
/// </summary>
public class BoardEventObjects
{
	VoidDelegateIntIntIntV3[] _events = new VoidDelegateIntIntIntV3[2];

	public void AddEvent(VoidDelegateIntIntIntV3 function, TriggerType triggerType)
	{
		_events[(int)triggerType] += function;
	}

	public void RemoveEvent(VoidDelegateIntIntIntV3 function, TriggerType triggerType)
	{
		_events[(int)triggerType] -= function;
	}

	public void Trigger(TriggerType triggerType, int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
	{
		if (_events[(int)triggerType] != null)
			_events[(int)triggerType](numEaten, numEatenLv2, element, pos, eatenGem, ref percent, ref additonalPercentToMagnitude);
	}
}
