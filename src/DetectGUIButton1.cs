using UnityEngine;

public class DetectGUIButton1 : GUILibObject {
	private static Ray ray;
	private static RaycastHit clickedPoint;

	public static float tapEnemyBottom;

	/// <summary>
	/// A tap on the enemies' part of the screen (above tapEnemyBottom, in the GUI camera's world):
	/// the button under the lifted finger answers.
	/// </summary>
	void Update()
	{
		if (!Input.GetMouseButtonUp(0))
			return;
		ray = guiCamera.ScreenPointToRay(Input.mousePosition);
		if (ray.origin.y < tapEnemyBottom || !Physics.Raycast(ray, out clickedPoint))
			return;
		GUI_Button button = clickedPoint.collider.GetComponent<GUI_Button>();
		if (button != null)
			button.ButtonUp();
	}
}
