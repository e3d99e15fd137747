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

		MessageObject message = messages[index];
		DialogBuilder db = new DialogBuilder(message.title, message.message);
		if (message.buttonLabels.Count == 0)
			db.AddButton("OK", () => ShowMessages(action, index + 1));
		for (int i = 0; i < message.buttonLabels.Count; i++)
		{
			System.Action<MessageObject> function = message.buttonFunctions[i];
			db.AddButton(message.buttonLabels[i], () => {
				if (function != null)
					function(message);
				ShowMessages(action, index + 1);
			});
		}
		db.Show();
	}


} // End Class
