using System.Collections.Generic;

/// <summary>
/// Counts the combos of a round and runs the handler set for each element; finds the board's
/// combos: each line of MIN_MATCH or more gems of one element is matched, and the matched gems of
/// one element that touch make one combo.
/// </summary>
public class MatchElementController
{
	public const int MIN_MATCH = 3;

	public static MatchElementController instance;

	public static Dictionary<int, VoidDelegateObj> elementHandlers = new Dictionary<int, VoidDelegateObj>();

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

	/// <summary>
	/// The combos on a board of the given width (gems by cell, null for an empty cell), each as its
	/// gems, from the top left.
	/// </summary>
	public List<List<PuzzleGem>> FindCombos(PuzzleGem[] gems, int columns)
	{
		bool[] matched = new bool[gems.Length];
		for (int pos = 0; pos < gems.Length; pos++)
		{
			MarkLine(gems, matched, pos, 1, columns - pos % columns);
			MarkLine(gems, matched, pos, columns, (gems.Length - pos + columns - 1) / columns);
		}

		List<List<PuzzleGem>> combos = new List<List<PuzzleGem>>();
		bool[] taken = new bool[gems.Length];
		for (int pos = 0; pos < gems.Length; pos++)
		{
			if (!matched[pos] || taken[pos])
				continue;
			List<PuzzleGem> combo = new List<PuzzleGem>();
			Stack<int> open = new Stack<int>();
			open.Push(pos);
			taken[pos] = true;
			while (open.Count > 0)
			{
				int p = open.Pop();
				combo.Add(gems[p]);
				foreach (int next in new int[] { p - columns, p + columns, p % columns > 0 ? p - 1 : -1, p % columns < columns - 1 ? p + 1 : -1 })
				{
					if (next < 0 || next >= gems.Length || !matched[next] || taken[next] || gems[next].element != gems[p].element)
						continue;
					taken[next] = true;
					open.Push(next);
				}
			}
			combos.Add(combo);
		}
		return combos;
	}

	/// <summary>
	/// Marks the line from pos along step (at most room cells) when MIN_MATCH or more gems of one
	/// element stand in it.
	/// </summary>
	static void MarkLine(PuzzleGem[] gems, bool[] matched, int pos, int step, int room)
	{
		if (gems[pos] == null || gems[pos].element < 0)
			return;
		int length = 1;
		while (length < room && gems[pos + length * step] != null && gems[pos + length * step].element == gems[pos].element)
			length++;
		if (length < MIN_MATCH)
			return;
		for (int i = 0; i < length; i++)
			matched[pos + i * step] = true;
	}
}
