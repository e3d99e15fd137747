using UnityEngine;

public class GUI_Button : MonoBehaviour {

	/// <summary>
	/// Handlers receive the argument defined by VoidDelegateT.
	/// </summary>
	public event VoidDelegateT buttonUpEvent;
	
	public event VoidDelegateT buttonOverEvent;
	
	public event VoidDelegateT buttonDownEvent;

	/// <summary>
	/// Raised by the GUI's touch detector (DetectGUIButton): a finger down on the button, moved onto
	/// it, or lifted on it after going down there.
	/// </summary>
	public void ButtonDown() { if (buttonDownEvent != null) buttonDownEvent(); }

	public void ButtonOver() { if (buttonOverEvent != null) buttonOverEvent(); }

	public void ButtonUp() { if (buttonUpEvent != null) buttonUpEvent(); }

	public void EmptyButtonDownEvent(){}
	
	public void EmptyButtonUpEvent(){}
	
	public void EmptyButtonOverEvent(){}
}
