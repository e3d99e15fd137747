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
	/// Keeps the camera and picture depth that the later depth changes work from: the area the
	/// camera sees at that depth (top left, width and height, in its space).
	/// </summary>
	public static void setCamera(Camera camera, float picDepth)
	{
		theCamera = camera;
		myT = camera.transform;
		fieldOfView = camera.fieldOfView;
		changeDepth(picDepth);
		oriDepth = depth;
		oriTop = top;
		oriWidth = width;
		oriHeight = height;
		oriLeft = left;
	}
	
	/// <summary>
	/// The camera looks straight ahead again.
	/// </summary>
	public static void ResetCamera()
	{
		cameraLookDownAngle = 0;
		cameraLookRightAngle = 0;
		myT.localRotation = Quaternion.identity;
	}

	/// <summary>
	/// The area (and the group's) the camera sees at that depth.
	/// </summary>
	public static void changeDepth(float depth)
	{
		GUI3DLib.depth = depth;
		height = 2 * depth * Mathf.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
		width = height * Screen.width / Screen.height;
		top = height / 2;
		left = -width / 2;
		widthToHeight = width / height;
		heightToWidth = height / width;
		subGroupTop = top;
		subGroupLeft = left;
		subGroupWidth = width;
		subGroupHeight = height;
	}
	
	public static void changeDeltaDepth(float depthDelta)
	{		
		changeDepth(depth + depthDelta);
	}
	
	/// <summary>
	/// Ends a depth change started by changeDepth or changeDeltaDepth: back to the camera's picture
	/// depth.
	/// </summary>
	public static void endChangeDepth()
	{
		changeDepth(oriDepth);
	}
	
}
