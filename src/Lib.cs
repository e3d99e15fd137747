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
	/// Shared static scratch values, so they are not safe to hold across calls.
	/// </summary>
	protected static int i, j, k, a, b, c;
	
	protected static GameObject tmpGO;
	protected static TextMesh tmpTextMesh;
	protected static Renderer tmpRenderer;
	
	protected static GUI_Button tmpMyGUIButton;
			
	#region write to file

	public static void Save (Int4[] x, string name)
	{
	}
	
	public static void Save (Int4 x, string name, int dummy)
	{
	}
	
	public static void SaveInt2 (Int2 x, string name)
	{
	}
	#endregion
}
