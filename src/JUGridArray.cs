using UnityEngine;

/// <summary>
/// The board grid: the local position of the top-left cell and the spacing between cells (the
/// board's six columns centred on its middle).
/// </summary>
public class JUGridArray
{
	public static Vector3 oriPos = new Vector3(-1.5f, 0, 0);
	public static float xDifferenceBetweenElement = 0.6f;
	public static float yDifferenceBetweenElement = 0.6f;

	/// <summary>
	/// Rows grow downward, so y is negated.
	/// </summary>
	public static Vector3 GetPosByXYPos(int x, int y)
	{
		return new Vector3(oriPos.x + xDifferenceBetweenElement * x, oriPos.y + yDifferenceBetweenElement * (0 - y), 0);
	}
}
