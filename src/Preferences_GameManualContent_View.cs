using UnityEngine;

/// <summary>
/// A page of text, shown by the ScrollMessage on the view.
/// </summary>
[RequireComponent(typeof(ScrollMessage))]
public class Preferences_GameManualContent_View : View 
{
	private ScrollMessage _scrollMessage;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup (data);
		_CalculateMessageCamera();
	}
	
	private void _CalculateMessageCamera()
	{
		_scrollMessage = transform.GetComponent<ScrollMessage>();
		if(_scrollMessage)
		{
			_scrollMessage.Setup();
		}
	}

	public override void BackPressed()
	{
		base.BackPressed();
	}
}
