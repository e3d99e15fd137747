using System.Collections.Generic;

/// <summary>
/// Counts the combos of a round and runs the handler set for each element.
/// </summary>
public class MatchElementController
{
	public static MatchElementController instance;

	public static Dictionary<int, VoidDelegateObj> EMPO = new Dictionary<int, VoidDelegateObj>();

	public static int currentCombo;
	public static int matchedCounter;
	public static int numOfElementType;

	public void ManualChangePuzzleGem(PuzzleGem puzzleGem, int element)
	{
		puzzleGem.element = element;
	}

	public void StartMadDisappearance(int pos)
	{
	}
}
