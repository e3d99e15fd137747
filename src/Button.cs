using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tappable UI element. A touch brings Hover, its release Leave, and a tap (OnMouseUpAsButton)
/// runs On_TapDown: the tap actions, then onClick; a sent click performs the click actions.
/// </summary>
public class Button : MonoBehaviour {
	public Action<Button> onClick;

	public SpriteCollection backgroundSprite;

	public bool isProxy;

	/// <summary>
	/// What the button stands for, for its handlers.
	/// </summary>
	public object userData;

	protected List<Action> _OnTapActions = new List<Action>();

	protected List<ActionManager.Action> onClickActions_ = new List<ActionManager.Action>();

	/// <summary>
	/// The finger comes onto the button; subclasses show it pressed.
	/// </summary>
	public virtual void Hover() {
	}

	/// <summary>
	/// The finger leaves the button; subclasses show it released.
	/// </summary>
	public virtual void Leave() {
	}

	void OnMouseDown() {
		Hover();
	}

	void OnMouseUp() {
		Leave();
	}

	/// <summary>
	/// A touch that went down and up on the button is a tap.
	/// </summary>
	void OnMouseUpAsButton() {
		if (!_inaccessible)
			On_TapDown();
	}

	bool _inaccessible;

	/// <summary>
	/// An inaccessible button takes no taps.
	/// </summary>
	public void SetAccessible(bool accessible) {
		_inaccessible = !accessible;
	}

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
