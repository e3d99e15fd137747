using System;
using UnityEngine;

/// <summary>
/// The other half of ViewController: the instance, and the switch itself.
/// </summary>
public partial class ViewController
{
	public static ViewController Instance {
		get { return _instance; }
	}

	void Awake() {
		_instance = this;
	}

	/// <summary>
	/// True once the view's object has been loaded into the stand-by area.
	/// </summary>
	bool _IsViewExist(ViewIndex in_ViewIndex) {
		return _viewDictionary != null && _viewDictionary.ContainsKey(in_ViewIndex);
	}

	/// <summary>
	/// Leaves the current view, brings the view in_ViewIndex to the camera and enters it; the
	/// switch action runs between the two.
	/// </summary>
	void _SwitchViewImplement(ViewIndex in_ViewIndex, Action switchAction) {
		switchFlowStep = SwitchFlowStep.TRIGGER_SWITCH_VIEW;
		_switchAction = switchAction;

		if (!_IsViewExist(in_ViewIndex)) {
			GameObject loadViewObj = Resources.Load<GameObject>("Views/Prefabs/" + in_ViewIndex.FilePath());
			loadViewObj = (GameObject)Instantiate(loadViewObj, Vector3.zero, Quaternion.identity);
			MoveViewToStandByViewsArea(loadViewObj);
			_viewDictionary.Add(in_ViewIndex, loadViewObj.name);
			loadedView.Add(in_ViewIndex);
		}

		lastView = currentView;
		nextView = standByViewsArea_T.Find(_viewDictionary[in_ViewIndex]).GetComponent<View>();

		if (lastView != null) {
			lastView.WillExit();
			MoveViewToStandByViewsArea(lastView);
			lastView.OnExitDidFinish();
		}

		MoveViewToCamera(nextView);
		nextView.Setup(null);
		nextView.WillEnter();
		currentView = nextView;

		if (_switchAction != null) {
			_switchAction();
			_switchAction = null;
		}

		nextView.OnEnterDidFinish();
		switchFlowStep = SwitchFlowStep.STAND_BY;
	}

	/// <summary>
	/// Removes the tutorial set up on the view vi. The build has no tutorial data, so there is
	/// none to remove.
	/// </summary>
	void removeTutorial(ViewIndex vi) {
	}
}
