using System;
using UnityEngine;

/// <summary>
/// A labelled button: a tap calls onUpTap with the button's object and the touch id, unless the
/// button is disabled.
/// </summary>
public class SingleButton_Prefab : Button {
	public TextContent label_TC;

	public Action<GameObject, int> onUpTap;

	/// <summary>
	/// Whether the dialog holding the button hides after a tap.
	/// </summary>
	public bool shouldHide = true;

	bool _disabled;

	void Awake() {
		_OnTapActions.Add(() => {
			if (!_disabled && onUpTap != null)
				onUpTap(gameObject, 0);
		});
	}

	/// <summary>
	/// Sets the label and the tap action.
	/// </summary>
	public SingleButton_Prefab SetInfo(string label, Action action, bool isLighten = false, bool shouldHide = true) {
		if (label_TC != null)
			label_TC.Text = label;
		this.shouldHide = shouldHide;
		onUpTap = (go, touchId) => {
			if (action != null)
				action();
		};
		gameObject.SetActive(true);
		return this;
	}

	/// <summary>
	/// The label (and the one while pressed: the same here), the tap action, and whether the button
	/// takes taps; it looks as its type says.
	/// </summary>
	public void Setup(string label, string pressedLabel, Action action, ButtonType buttonType, bool isEnabled) {
		SetInfo(label, action);
		if (!isEnabled)
			Disable();
	}

	public void Enable() {
		_disabled = false;
	}

	public void Disable() {
		_disabled = true;
	}

	public void Hide() {
		gameObject.SetActive(false);
	}
}
