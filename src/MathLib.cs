using UnityEngine;

public class MathLib
{
	static int i;
	static int tmpInt;
	static int tmpInt2;
	
	public static void Randomise<E>(E[] array)
	{
	
	}
	
	public static void FindUVInsideUV(V2Array[] uvInsideUV, Float4 insideThisUV){
	}
}
