/// <summary>
/// What drops onto the board (PuzzleManager.puzzleAppearanceControllerS): each new gem is of a
/// random element, the elements weighed by canOnlyDropThisElement while a skill sets it (0: the
/// element does not drop), and at level 2 while dropLv2 is set.
/// </summary>
public class PuzzleAppearanceController
{
	public int[] canOnlyDropThisElement;

	public bool dropLv2;

	public void Drop(PuzzleGem gem)
	{
		if (canOnlyDropThisElement == null)
			gem.ChangeElementBeforeMoveDown();
		else
			gem.ChangeElementBeforeMoveDown(WeighedElement());
		if (dropLv2)
			gem.lv = 2;
	}

	int WeighedElement()
	{
		int total = 0;
		foreach (int weight in canOnlyDropThisElement)
			total += weight;
		int pick = JU.randomI(total);
		int element = 0;
		while (pick >= canOnlyDropThisElement[element])
			pick -= canOnlyDropThisElement[element++];
		return element;
	}
}
