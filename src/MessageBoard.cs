/// <summary>
/// Shows messages as pop-ups on the top board.
/// </summary>
public static class MessageBoard
{
	/// <summary>
	/// The message as a dialog: its title and text, and one button a function (OK with none); a tap
	/// on a button runs its function, then onClosed.
	/// </summary>
	public static void ShowPopUp(PopUpBoard board, MessageObject message, System.Action onClosed = null)
	{
		DialogBuilder db = new DialogBuilder(message.title, message.message);
		if (message.buttonLabels.Count == 0)
			db.AddButton("OK", onClosed);
		for (int i = 0; i < message.buttonLabels.Count; i++)
		{
			System.Action<MessageObject> function = message.buttonFunctions[i];
			db.AddButton(message.buttonLabels[i], () => {
				if (function != null)
					function(message);
				if (onClosed != null)
					onClosed();
			});
		}
		db.Show();
	}
}
