using UnityEngine;

public class DetectGUIButton : GUILibObject {
	private static Ray ray;
	private static RaycastHit clickedPoint;
	
	private static GUI_Button currentOverGUIButton;
	private static GUI_Button currentDownGUIButton;

	/// <summary>
	/// Static event, so every subscriber hears it whichever instance raises it.
	/// </summary>
	public static event VoidDelegate globalMouseUpEvent;

	/// <summary>
	/// Follows the finger (the mouse) over the GUI camera's buttons: down on one, moving onto one,
	/// and lifted on the one it went down on; every lift raises globalMouseUpEvent.
	/// </summary>
	void Update()
	{
		ray = guiCamera.ScreenPointToRay(Input.mousePosition);
		GUI_Button button = Physics.Raycast(ray, out clickedPoint) ? clickedPoint.collider.GetComponent<GUI_Button>() : null;
		if (Input.GetMouseButtonDown(0))
		{
			currentDownGUIButton = currentOverGUIButton = button;
			if (button != null)
				button.ButtonDown();
		}
		else if (Input.GetMouseButton(0))
		{
			if (button != currentOverGUIButton && button != null)
				button.ButtonOver();
			currentOverGUIButton = button;
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (button != null && button == currentDownGUIButton)
				button.ButtonUp();
			currentDownGUIButton = currentOverGUIButton = null;
			if (globalMouseUpEvent != null)
				globalMouseUpEvent();
		}
	}
}
