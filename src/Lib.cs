/*
 * A base component with static scratch fields shared by every subclass, plus file saving. Save
 * writes an Int4 array as text lines under Application.persistentDataPath.
 */
using UnityEngine;

public class Lib : MonoBehaviour {		
	protected static Transform tmpT;
	protected static int tmpInt;
	protected static int tmp2Int;
	protected static bool tmpBool;
	protected static Renderer tmpR;
	protected static Rigidbody tmpRB;
	protected static float tmpFloat;
	protected static Transform[] tmpTArray;
	
	/// <summary>
	/// Shared counters; Save loops on i, so a caller looping on the same i while calling Save loses
	/// its place.
	/// </summary>
	protected static int i, j, k, a, b, c;
	
	protected static GameObject tmpGO;
	protected static TextMesh tmpTextMesh;
	protected static Renderer tmpRenderer;
	
	protected static GUI_Button tmpMyGUIButton;
			
	#region write to file

	/// <summary>
	/// Writes the values to the file name in the game's data folder, one "x,y,z,w" a line.
	/// </summary>
	public static void Save (Int4[] x, string name)
	{
		string[] lines = new string[x.Length];
		for (i = 0; i < x.Length; i++)
			lines[i] = x[i].x + "," + x[i].y + "," + x[i].z + "," + x[i].w;
		// WriteAllLines replaces any file of that name. Example: one Int4(1,2,3) saved as "a.txt"
		// writes the single line "1,2,3,0".
		System.IO.File.WriteAllLines(System.IO.Path.Combine(Application.persistentDataPath, name), lines);
	}
	
	public static void Save (Int4 x, string name, int dummy)
	{
	}
	
	public static void SaveInt2 (Int2 x, string name)
	{
	}
	#endregion
}
