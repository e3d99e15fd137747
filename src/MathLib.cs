using UnityEngine;

public class MathLib
{
	static int i;
	static int tmpInt;
	static int tmpInt2;
	
	/// <summary>
	/// Shuffles the array in place, every order as likely.
	/// </summary>
	public static void Randomise<E>(E[] array)
	{
		for (i = array.Length - 1; i > 0; i--)
		{
			tmpInt = Random.Range(0, i + 1);
			ArrayLib.Switch(ref array[i], ref array[tmpInt]);
		}
	}
	
	/// <summary>
	/// A rotation turned by first about X and by second about Z.
	/// </summary>
	public static Quaternion UpdateTwoAxesRotation(float first, float second)
	{
		return Quaternion.Euler(first, 0, second);
	}
	
	/// <summary>
	/// Turns UVs given inside a part of a texture (insideThisUV: left, bottom, right, top) into UVs
	/// of the whole texture, in place.
	/// </summary>
	public static void FindUVInsideUV(V2Array[] uvInsideUV, Float4 insideThisUV){
		for (i = 0; i < uvInsideUV.Length; i++)
		{
			Vector2[] uv = uvInsideUV[i].value;
			for (tmpInt = 0; tmpInt < uv.Length; tmpInt++)
				uv[tmpInt] = new Vector2(insideThisUV.x + uv[tmpInt].x * (insideThisUV.z - insideThisUV.x), insideThisUV.y + uv[tmpInt].y * (insideThisUV.w - insideThisUV.y));
		}
	}
}
