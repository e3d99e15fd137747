using UnityEngine;

public class GUILib : GUILibObject {

	protected static float scaleByX;
	protected static float scaleByY;

	private static int currentTextColor;
	

	private static int tmpGUILayer;
	
	public void Init()
	{

	}

	public static void FixedRatio(float x, float y)
	{
		
	}
	
	public static void FreeRatio()
	{
		
	}

	public static void startGUILayer(int guiLayer)
	{
		
	}
	
	public static void endGUILayer()
	{
		
	}
	
	public static void startUsePureColorShader()
	{
		
	}
	
	public static void startUseGUIShader(Shader shader)
	{
		
	}
	
	public static void endUseGUIShader()
	{		
	}

	/// <summary>
	/// Width and height are given as fractions of the current area. The default of 1 fills it.
	/// </summary>
	public static void beginGroup(float x, float y, float widthPercent = 1, float heightPercent = 1)
	{
	}
	
	public static void endGroup()
	{
	}
	
	public static void endAllGroup()
	{		
	}

	public static void end(bool enable = false)
	{
		
	}
	
	
	
	public static void disable(GUIGroup guiGroup)
	{
		
	}

	public static void disableAll()
	{
		
	}
	
	public static void disableAllExcept(GUIGroup guiGroup)
	{
		
	}

	public static void enable(GUIGroup guiGroup)
	{
		
	}
	
	public static void delete(GUIGroup guiGroup)
	{
		
	}

	public static void changeLayer(Transform t, int newGUILayer)
	{
		
	}

	public static void changeLayer(Transform t, GUIDepthLayer newGUILayer)
	{
		
	}

	public static void ExchangeZPos(Transform a, Transform b)
	{
		
	}
	
	public static void ChangeScrollViewRect(float x, float y, float widthPercent, float heightPercent)
	{
		
	}
	
	/// <summary>
	/// blurBorderWidth defaults to 0.2.
	/// </summary>
	public static void DrawMask(Rect outterRect, Rect innerRect, float blurBorderWidth = 0.2f)
	{

	}
}
