using System.Collections;
using System.Collections.Generic;
using UnityEngine;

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
	/// Sets up the tutorial step on the view on screen, anew: a step whose part ends as this view
	/// is entered moves on, and the step's arrow shows.
	/// </summary>
	public void setupTutorial() {
		ViewIndex view = ViewController.currentView.viewIdentifier;
		while (TutorialController.currentView == view && TutorialController.currentTarget == null)
			TutorialController.Continue();
		Core.instance.StartCoroutine(_ShowArrow());
	}

	/// <summary>
	/// Two frames on, once what the view's entry or a tap replaced (destroyed at a frame's end) is
	/// gone: the view's arrow of an earlier set-up goes, and when the step is done on the view on
	/// screen, the arrow points at the object it names; the player's tap on it flashes the arrow,
	/// sends it off with the next round and moves the tutorial to the next step, whose arrow shows
	/// the same way when that step is done on the same view.
	/// </summary>
	IEnumerator _ShowArrow() {
		yield return null;
		yield return null;
		// The view's arrow of an earlier set-up goes.
		foreach (Arrow earlier in ViewController.currentView.GetComponentsInChildren<Arrow>())
			Object.Destroy(earlier.gameObject);

		string target = TutorialController.currentView == ViewController.currentView.viewIdentifier ? TutorialController.currentTarget : null;
		GameObject target_GO = target == null ? null : GameObject.Find(target);
		if (target_GO == null)
			yield break;

		Arrow arrow = Object.Instantiate(Core.instance.importGlobalPrefab.Arrow).GetComponent<Arrow>();
		// The arrow's sprite plays its animation.
		arrow.sprite.gameObject.GetOrAddComponent<tk2dSpriteAnimator>();
		arrow.transform.parent = ViewController.currentView.transform;
		arrow.Setup(target_GO.transform.position, Arrow.direction.DOWN);
		arrow.PlayAnimation();

		TutorialController.Step step = TutorialController.currentStep;
		// Only the arrow of the view on screen answers, once, for its own step.
		target_GO.GetComponent<Button>().AddCallback(() => {
			if (arrow == null || !arrow.gameObject.activeInHierarchy || TutorialController.currentStep != step)
				return;
			arrow.Flash();
			arrow.Kill();
			TutorialController.Continue();
			if (TutorialController.currentView == ViewController.currentView.viewIdentifier)
				Core.instance.StartCoroutine(_ShowArrow());
		});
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
