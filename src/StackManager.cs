using System.Collections.Generic;

/// <summary>
/// The stack of screens the player has opened; Current is the top one.
/// </summary>
public class StackManager {
	static StackManager _instance;

	public static StackManager I {
		get {
			if (_instance == null)
				_instance = new StackManager();
			return _instance;
		}
	}

	Stack<Entry> _entries = new Stack<Entry>();

	/// <summary>
	/// The top entry, or null when the stack is empty.
	/// </summary>
	public Entry Current {
		get { return _entries.Count > 0 ? _entries.Peek() : null; }
	}

	public class Entry {
		/// <summary>
		/// Whether the back button works on this screen; null means not set.
		/// </summary>
		public bool? canBlockBackButton;
	}
}
