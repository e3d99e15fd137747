using System;
using System.Collections.Generic;

/// <summary>
/// A message for the player: title, text and up to three buttons, each with its function.
/// </summary>
public class MessageObject {
	public string id;
	public string title = "";
	public string message = "";
	public int buttonCount;
	public bool isSound = true;
	public List<string> buttonLabels = new List<string>();
	public List<Action<MessageObject>> buttonFunctions = new List<Action<MessageObject>>();

	public static MessageObject Create(string id) {
		MessageObject messageObject = new MessageObject();
		messageObject.id = id;
		return messageObject;
	}

	/// <summary>
	/// Adds a button; a tap on it calls function with this message.
	/// </summary>
	public void AddFunction(string label, Action<MessageObject> function, bool shouldHide = true, object param = null) {
		buttonLabels.Add(label);
		buttonFunctions.Add(function);
	}
}
