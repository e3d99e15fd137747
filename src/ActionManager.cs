using System;
using System.Collections.Generic;

/// <summary>
/// The stack of back actions: the top one is performed when the player goes back.
/// </summary>
public class ActionManager {
	static ActionManager _instance;

	public static ActionManager I {
		get {
			if (_instance == null)
				_instance = new ActionManager();
			return _instance;
		}
	}

	Stack<Action> _actions = new Stack<Action>();

	/// <summary>
	/// Pops actions until one matches, and pops that one too. 'enough' is false when the stack
	/// ran out first.
	/// </summary>
	public PopResult PopUntil(Predicate<Action> match) {
		while (_actions.Count > 0) {
			Action action = _actions.Pop();
			if (match(action))
				return new PopResult(true, action);
		}
		return new PopResult(false, null);
	}

	public struct PopResult {
		public bool enough;
		public Action action;

		public PopResult(bool enough, Action action) {
			this.enough = enough;
			this.action = action;
		}
	}

	public class Action {
		public ActionType actionType;

		System.Action _perform;

		public Action(System.Action perform) {
			_perform = perform;
		}

		public void PerformAction() {
			if (_perform != null)
				_perform();
		}
	}
}
