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

	void Update()
	{
	}
}
