using UnityEngine;


public class GUI3DLib : JO
{
	public static Transform myT;
		
	public static float cameraLookDownAngle;
	public static float cameraLookRightAngle;

	public static float widthToHeight;
	public static float heightToWidth;
	 
	public static float top;
	public static float width;
	public static float height;
	public static float left;
	
	public static float subGroupTop;
	public static float subGroupWidth;
	public static float subGroupHeight;
	public static float subGroupLeft;
	
	public static Camera theCamera;

	static float fieldOfView;
	
	private static float oriDepth;
	private static float depth;
	static float oriTop;
	static float oriWidth;
	static float oriHeight;
	static float oriLeft;

	/// <summary>
	/// Keeps the camera and picture depth that the later depth changes work from.
	/// </summary>
	public static void setCamera(Camera camera, float picDepth)
	{
		
	}
	
	public static void ResetCamera()
	{
				
	}

	public static void changeDepth(float depth)
	{
		
	}
	
	public static void changeDeltaDepth(float depthDelta)
	{		
	}
	
	/// <summary>
	/// Ends a depth change started by changeDepth or changeDeltaDepth.
	/// </summary>
	public static void endChangeDepth()
	{
		
	}
	
}
