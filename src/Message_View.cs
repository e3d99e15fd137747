using UnityEngine;
using System;

/// <summary>
/// Screen that shows messages one at a time.
/// </summary>
public class Message_View : View
{
    
	public Message_View(){}

	public override void Setup(View.ViewData data = null)
	{
		
	}


	/// <summary>
	/// The index starts at 0, the first message.
	/// </summary>
	void ShowMessages(System.Action action, int index=0)
	{
		
	}


} // End Class
