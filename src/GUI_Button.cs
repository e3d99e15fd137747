using UnityEngine;

public class GUI_Button : MonoBehaviour {

	/// <summary>
	/// Handlers receive the argument defined by VoidDelegateT.
	/// </summary>
	public event VoidDelegateT buttonUpEvent;
	
	public event VoidDelegateT buttonOverEvent;
	
	public event VoidDelegateT buttonDownEvent;

	public void EmptyButtonDownEvent(){}
	
	public void EmptyButtonUpEvent(){}
	
	public void EmptyButtonOverEvent(){}
}
