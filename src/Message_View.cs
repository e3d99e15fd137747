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
		base.Setup(data);
		ShowMessages(null);
	}


	/// <summary>
	/// The index starts at 0, the first message. Each message is a dialog; a tap on one of its
	/// buttons runs the button's function and shows the next; after the last, action runs.
	/// </summary>
	void ShowMessages(System.Action action, int index=0)
	{
		var messages = MessageManager.instance.rollingMessageList;
		if (index >= messages.Count)
		{
			if (action != null)
				action();
			return;
		}

		MessageBoard.ShowPopUp(null, messages[index], () => ShowMessages(action, index + 1));
	}


} // End Class
