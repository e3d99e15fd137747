using UnityEngine;

public class JU
{
	/// <summary>
	/// A random int from 0 up to but not including max.
	/// </summary>
	public static int randomI(int max)
	{
		return Random.Range(0, max);
	}
}
