using System.Collections.Generic;

/// <summary>
/// The changes to the gems' drop chances in force (ChangeDropChanceObject), lowest priority first:
/// a change added applies them all again in that order, so the highest priority's is the one the
/// board keeps; a change removed is forgotten (its status takes its effect off).
/// </summary>
public static class RemovePuzzleGemChanceController
{
	static List<ChangeDropChanceObject> _changes = new List<ChangeDropChanceObject>();

	public static void AddElementDropChange(ChangeDropChanceObject change)
	{
		int index = 0;
		while (index < _changes.Count && _changes[index].priority <= change.priority)
			index++;
		_changes.Insert(index, change);
		foreach (ChangeDropChanceObject inForce in _changes)
			inForce.activateDelegate();
	}

	public static void RemoveElementDropChange(ref ChangeDropChanceObject change)
	{
		_changes.Remove(change);
		change = null;
	}
}
