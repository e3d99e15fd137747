using System.Collections.Generic;

/// <summary>
/// The tutorial guide: its tutorials (fset), the one running (currentTutorIdx) and the node it
/// has reached.
/// </summary>
public class XftWeightIndicator {
	static XftWeightIndicator _instance;

	public static XftWeightIndicator Instance {
		get {
			if (_instance == null)
				_instance = new XftWeightIndicator();
			return _instance;
		}
	}

	/// <summary>
	/// Set when the player went back rather than forward.
	/// </summary>
	public bool isPopBack;

	public List<Tutorial> fset = new List<Tutorial>();

	public int currentTutorIdx;

	public Node currentNode;

	public NodeChain eW = new NodeChain();

	/// <summary>
	/// Sets up the tutorial of the view on screen. The build has no tutorial data, so there is
	/// nothing to set up.
	/// </summary>
	public void setupTutorial() {
	}

	public class Tutorial {
		/// <summary>
		/// Whether going back returns the tutorial to the end of its chain.
		/// </summary>
		public bool clearAtBackPressed;

		/// <summary>
		/// Moves the tutorial on after the player reached view vi. The build has no tutorial
		/// steps, so there is no step to move to.
		/// </summary>
		public void doNext(ViewIndex vi) {
		}
	}

	public class Node {
	}

	public class NodeChain {
		public Node tailNode;
	}
}
