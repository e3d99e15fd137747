using System.Collections.Generic;

/// <summary>
/// Keeps the stack of overlay views open over the current view.
/// </summary>
public class OverlayStackManager {
	static OverlayStackManager _instance;

	public static OverlayStackManager instance {
		get {
			if (_instance == null)
				_instance = new OverlayStackManager();
			return _instance;
		}
	}

	OverlayStack _stack = new OverlayStack();

	public OverlayStack getStack() {
		return _stack;
	}

	public class OverlayStack {
		List<ViewIndex> _elements = new List<ViewIndex>();

		/// <summary>
		/// The open overlays, top first.
		/// </summary>
		public IEnumerable<ViewIndex> getElements() {
			for (int i = _elements.Count - 1; i >= 0; --i)
				yield return _elements[i];
		}

		public int Count {
			get { return _elements.Count; }
		}

		public void Push(ViewIndex vi) {
			_elements.Add(vi);
		}

		public ViewIndex Pop() {
			ViewIndex vi = _elements[_elements.Count - 1];
			_elements.RemoveAt(_elements.Count - 1);
			return vi;
		}
	}
}
