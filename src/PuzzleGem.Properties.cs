using UnityEngine;

public partial class PuzzleGem
{
	void Start()
	{
	}

	/// <summary>
	/// A gem on the board (not hidden) that a finger can move; its element.
	/// </summary>
	public bool JIsSlidable
	{
		get { return !isHided; }
	}

	public int JElement
	{
		get { return element; }
	}
}
