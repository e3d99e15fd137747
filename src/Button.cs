using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tappable UI element. A tap runs the tap actions, then onClick; a sent click performs the
/// click actions.
/// </summary>
public class Button : MonoBehaviour {
	public Action<Button> onClick;

	public SpriteCollection backgroundSprite;

	public bool isProxy;

	protected List<Action> _OnTapActions = new List<Action>();

	protected List<ActionManager.Action> onClickActions_ = new List<ActionManager.Action>();

	void OnMouseUpAsButton() { On_TapDown(); }

	public void On_TapDown() {
		foreach (var tapAction in _OnTapActions.ToArray())
			tapAction();

		if (onClick != null)
			onClick(this);
	}

	/// <summary>
	/// Performs the click actions. Returns false, doing nothing, when the button is disabled or
	/// its object is inactive.
	/// </summary>
	public bool SendClick() {
		if (!enabled || !gameObject.activeInHierarchy)
			return false;

		foreach (var clickAction in onClickActions_.ToArray())
			clickAction.PerformAction();

		return true;
	}

	/// <summary>
	/// Makes a tap send a click, so the click actions run on every tap.
	/// </summary>
	public void AddBreadCrumbMethodToTapAction() {
		_OnTapActions.Add(() => SendClick());
	}

	public void AddCallback(Action callback) {
		_OnTapActions.Add(callback);
	}
}
