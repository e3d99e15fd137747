using UnityEngine;

/// <summary>
/// The board grid: the local position of the top-left cell and the spacing between cells.
/// </summary>
public class JUGridArray
{
	public static Vector3 oriPos;
	public static float xDifferenceBetweenElement;
	public static float yDifferenceBetweenElement;

	/// <summary>
	/// Rows grow downward, so y is negated.
	/// </summary>
	public static Vector3 GetPosByXYPos(int x, int y)
	{
		return new Vector3(oriPos.x + xDifferenceBetweenElement * x, oriPos.y + yDifferenceBetweenElement * (0 - y), 0);
	}
}
