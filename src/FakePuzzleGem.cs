using UnityEngine;

public class FakePuzzleGem : JO
{
	public Transform myT;
	public Renderer myR;
	public Mesh mesh;
	public RotateAround rotateAround;
	
	float xDifference;
	float yDifference;
	
	/// <summary>
	/// Takes its own transform, renderer and mesh, and its rotation, still until a move.
	/// </summary>
	public void init()
	{
		myT = transform;
		myR = GetComponent<Renderer>();
		mesh = GetComponent<MeshFilter>().mesh;
		rotateAround = GetComponent<RotateAround>();
		rotateAround.myT = myT;
		rotateAround.enabled = false;
	}
	
	public void moveToPos(int oriPos, int targetPos, bool isClockwise, PuzzleGem nextGem = null)
	{
		// Column is pos % NUM_COLUMN, so positions form rows of six; e.g. ori 2 to target 4 gives two
		// column widths.
		xDifference = JUGridArray.xDifferenceBetweenElement * (targetPos%PuzzleManager.NUM_COLUMN - oriPos%PuzzleManager.NUM_COLUMN);

		// 3x1
		if (oriPos <= 5 && targetPos <= 5)
			yDifference = JUGridArray.yDifferenceBetweenElement* (-1);
		
		// 1x3
		else if (oriPos <= 5 && 5 < targetPos)
			yDifference = JUGridArray.yDifferenceBetweenElement* ((targetPos/PuzzleManager.NUM_COLUMN) + (-1));
		
		// 3x3
		else if (5 < oriPos && 5 < targetPos)
			yDifference = JUGridArray.yDifferenceBetweenElement* (targetPos/PuzzleManager.NUM_COLUMN - oriPos/PuzzleManager.NUM_COLUMN);
		
		// 3x1
		else if (5 < oriPos && targetPos <= 5)
			yDifference = JUGridArray.yDifferenceBetweenElement* (-1 + (-(oriPos/PuzzleManager.NUM_COLUMN)));
		
		// Pivot is the midpoint between the two cells, so a half turn of 180 degrees swaps the gem
		// onto the target cell.
		rotateAround.init(360, isClockwise? 180: -180, new Vector3(0-xDifference/2, 0-yDifference/2, 0));
		rotateAround.nextGem = nextGem;
	}
}
