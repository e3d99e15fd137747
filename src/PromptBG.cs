using System;
using UnityEngine;

/// <summary>
/// A prompt over the screen, shown as the game's dialog: the generic one (a title, a message, a
/// confirm and a cancel button) or the purchase's success. Closing it by its confirm button sends
/// targetCloseMethod, with _functionParam, to targetObject.
/// </summary>
public class PromptBG
{
	/// <summary>
	/// Whether closing the card options goes back to the settings.
	/// </summary>
	public static bool backToSettingMode;

	public GameObject targetObject;
	public string targetCloseMethod;
	public object _functionParam;

	public static PromptBG PromptGeneric()
	{
		return new PromptBG();
	}

	public static PromptBG PromptSuccess()
	{
		PromptBG prompt = new PromptBG();
		prompt._Show("Payment", "The purchase is complete.", "OK", null, false);
		return prompt;
	}

	public void SetupGeneric(string title, string message, string confirmLabel, Action onConfirm, Action onCancel = null)
	{
		_Show(title, message, confirmLabel, onConfirm, true, onCancel);
	}

	void _Show(string title, string message, string confirmLabel, Action onConfirm, bool cancellable, Action onCancel = null)
	{
		DialogBuilder db = new DialogBuilder(title ?? "", message);
		db.AddButton(confirmLabel, delegate {
			if (onConfirm != null)
				onConfirm();
			if (targetObject != null && targetCloseMethod != null)
				targetObject.SendMessage(targetCloseMethod, _functionParam);
		});
		if (cancellable)
			db.AddButton("Cancel", onCancel);
		db.Show();
	}
}
