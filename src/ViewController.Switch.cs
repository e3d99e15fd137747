using System;
using UnityEngine;

/// <summary>
/// The other half of ViewController: the instance, the switch itself and the pushed views.
/// </summary>
public partial class ViewController
{
	public const ViewIndex OVERLAY_CARD = ViewIndex.OVERLAY_CARD_INFO;
	public const ViewIndex OVERLAY_SCROLLMESSAGE_MANUAL = ViewIndex.PREFERENCES_GAME_MANUAL_SUB;
	public const ViewIndex OVERLAY_SCROLLMESSAGE_PREFERENCE = ViewIndex.PREFERENCES_GAME_MANUAL_CONTENT;

	public static ViewController Instance {
		get { return _instance; }
	}

	public static ViewController instance {
		get { return _instance; }
	}

	/// <summary>
	/// A new controller has no view on screen yet; the back key goes to the view on screen.
	/// </summary>
	void Awake() {
		_instance = this;
		currentView = null;
		switchFlowStep = SwitchFlowStep.STAND_BY;
		Native.Input.onBackPressed -= _OnBackKey;
		Native.Input.onBackPressed += _OnBackKey;
	}

	static void _OnBackKey() {
		if (currentView != null)
			currentView.BackPressed();
	}

	/// <summary>
	/// Set while a switch with data goes on: the view is then set up once, with its data.
	/// </summary>
	bool _setupWithData;

	/// <summary>
	/// True once the view's object has been loaded, while it is there (a view that destroys itself,
	/// as the reward overlay does, is loaded again).
	/// </summary>
	bool _IsViewExist(ViewIndex in_ViewIndex) {
		string name;
		return _viewDictionary != null && _viewDictionary.TryGetValue(in_ViewIndex, out name)
			&& (standByViewsArea_T.Find(name) != null || currentViewLayer_T.Find(name) != null);
	}

	/// <summary>
	/// Loads the view in_ViewIndex if need be, sets it up and starts the switch; Update then
	/// leaves the current view, passes the daily-update gate, enters the new view and runs the
	/// switch action, one step a frame.
	/// </summary>
	void _SwitchViewImplement(ViewIndex in_ViewIndex, Action switchAction) {
		_switchAction = switchAction;

		if (!_IsViewExist(in_ViewIndex)) {
			GameObject loadViewObj = Resources.Load<GameObject>("Views/Prefabs/" + in_ViewIndex.FilePath());
			loadViewObj = Instantiate(loadViewObj, Vector3.zero, Quaternion.identity);
			loadViewObj.name = in_ViewIndex.ToString();
			MoveViewToStandByViewsArea(loadViewObj);
			_viewDictionary[in_ViewIndex] = loadViewObj.name;
			loadedView.Add(in_ViewIndex);
		}

		lastView = currentView;
		nextView = standByViewsArea_T.Find(_viewDictionary[in_ViewIndex]).GetComponent<View>();
		nextView.viewIdentifier = in_ViewIndex;

		// Going forward keeps the view left on the stack; going back takes it off.
		var stack = OverlayStackManager.instance.getStack();
		if (XftWeightIndicator.Instance.isPopBack) {
			XftWeightIndicator.Instance.isPopBack = false;
			if (stack.Count > 0)
				stack.Pop();
		} else if (lastView != null) {
			stack.Push(lastView.viewIdentifier);
		}
		onBackPressed = PopView;

		if (!_setupWithData)
			nextView.Setup(null);

		switchFlowStep = SwitchFlowStep.TRIGGER_SWITCH_VIEW;
	}

	/// <summary>
	/// Opens the view vi over the current one, which the back key (or PopView) returns to. The
	/// card overlay (OVERLAY_CARD) is the card options put over the current view: the card of the
	/// data's object1, with the option of its object2.
	/// </summary>
	public void PushView(ViewIndex vi, View.ViewData data = null) {
		if (vi == OVERLAY_CARD) {
			CardOptions_View.Load();
			CardOptions_View.Prompt(ServerCom.user, (Card)data.object1, (CardOptions_View.Option)data.object2);
			return;
		}
		if (data == null)
			SwitchView(vi);
		else
			SwitchView(vi, data);
	}

	/// <summary>
	/// Returns to the view the current one was opened from; with none, stays.
	/// </summary>
	public void PopView() {
		var stack = OverlayStackManager.instance.getStack();
		if (stack.Count == 0)
			return;
		foreach (var vi in stack.getElements()) {
			XftWeightIndicator.Instance.isPopBack = true;
			SwitchView(vi);
			break;
		}
	}

	/// <summary>
	/// Removes the tutorial set up on the view vi. The build has no tutorial data, so there is
	/// none to remove.
	/// </summary>
	void removeTutorial(ViewIndex vi) {
	}
}
