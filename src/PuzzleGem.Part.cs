using UnityEngine;

public partial class PuzzleGem
{
	void Start()
	{
	}
}
