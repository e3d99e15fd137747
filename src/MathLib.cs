using UnityEngine;

public class MathLib
{
	static int i;
	static int tmpInt;
	static int tmpInt2;
	
	public static void Randomise<E>(E[] array)
	{
	
	}
	
	/// <summary>
	/// A rotation turned by first about X and by second about Z.
	/// </summary>
	public static Quaternion UpdateTwoAxesRotation(float first, float second)
	{
		return Quaternion.Euler(first, 0, second);
	}
	
	public static void FindUVInsideUV(V2Array[] uvInsideUV, Float4 insideThisUV){
	}
}
