using UnityEngine;

public class DetectGUIButton1 : GUILibObject {
	private static Ray ray;
	private static RaycastHit clickedPoint;

	public static float tapEnemyBottom;

	void Update()
	{
	}
}
