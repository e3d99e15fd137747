/*
 * Runs view switching as a step machine held in the static _switchFlowStep, which Update moves on
 * by at most one step per frame. The old view, if any, gets WillExit, waits for
 * _waitingLeaveAction, is parked inactive and gets OnExitDidFinish. The waiting setter then either
 * fetches the cloud daily update or goes straight to entering. On entering, nextView moves under
 * the camera layer and becomes currentView before OnEnterDidFinish and the stored switch action
 * run. Setup instantiates the view prefabs up front, and Back routes the back key through the
 * overlay stack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class ViewController : MonoBehaviour
{
	#region variable
	/// <summary>
	/// Run once at ON_ENTER_DID_FINISH, after the new view has fully entered.
	/// </summary>
	Action _switchAction;
	
	/// <summary>
	/// While true, both EXECUTE_ON_ENTER and WAITING_SWITCH_ACTION hold their step. The daily
	/// update fetch and the town block switch set it.
	/// </summary>
	bool _waitingSwitchAction;
	/// <summary>
	/// EXECUTE_ON_EXIT stays put until this is false.
	/// </summary>
	bool _waitingLeaveAction;

	List<ViewIndex> loadedView = new List<ViewIndex>();
	int _stacks;
	List<ViewIndex> dailyUpdateWhiteList;
	public static int waitingCounter;
	/// <summary>
	/// Maps each view index to the name of its instantiated object. Add throws if Setup meets an
	/// index already present.
	/// </summary>
	Dictionary<ViewIndex, string> _viewDictionary = new Dictionary<ViewIndex, string>();
	public PreloadedView preloadedView;
	private static ViewController _instance;

	/// <summary>
	/// One-shot back handlers: Back fires each of these, then clears it.
	/// </summary>
	public Action onDialogBackPress;
	public Action onOverlayCardInfoBackPress;
	public Action onOverlayCardOptionBackPress;
	public Action onBackPressed;
	public Action onRightPressed;
	public Action onLeftPressed;

	/// <summary>
	/// Set only when the EXECUTE_ON_ENTER step runs.
	/// </summary>
	public static View currentView;
	bool _waiting;
	[NonSerialized] public View nextView;
	[NonSerialized] public View lastView;

	public static bool block;
	private static bool _dialogBlock;
	public static bool isSwitchTab;

	public Transform standByViewsArea_T;
	public Transform overlayLayer_T;
	public Transform currentViewLayer_T;

	public static MenuTitleBar titleBar;
	public static MenuTitleBarBackButton backBtn;
	public static MenuButton_Prefab menuBtn_Right;
	public static MenuButton_Prefab menuBtn_Left;

	public static bool waitingLeaveAction;
	public static bool waitingSwitchAction;

	public Transform cacheObjectsArea_T;

	private static SwitchFlowStep _switchFlowStep;

	/// <summary>
	/// Writes the backing field that Update switches on; there is no getter.
	/// </summary>
	public static SwitchFlowStep switchFlowStep {
		set {
			_switchFlowStep = value;
		}
	}
	#endregion

    public static void UnloadResources(bool forceUnload = false) {
        Instance._UnloadResources(forceUnload);
    }

    private void _UnloadResources(bool force = false) {
        var destoryed = new List<ViewIndex>();
        
        // Removed indices are gathered first and taken out of loadedView after the loop.
        for(int i=loadedView.Count-1; i>=0; --i) {
            var vi = loadedView[i];
            if(force) {
                removeTutorial(vi);
                _viewDictionary.Remove(vi);
                destoryed.Add(vi);
            } else {
                // Without force, only entries with a non-null stored name are dropped. An index
                // missing from _viewDictionary makes this indexer throw KeyNotFoundException.
                if(_viewDictionary[vi] != null) {
                    removeTutorial(vi);
                    _viewDictionary.Remove(vi);
                    destoryed.Add(vi);
                }
            }
        }

        foreach(var i in destoryed)
            loadedView.Remove(i);
    }

    public void UnsetBasicComponents() {
        titleBar = null;
        backBtn = null;
        menuBtn_Left = null;
        menuBtn_Right = null;
    }

	public static void SwitchView(Action switchAction) {
        Instance._SwitchView(ViewIndex.Current, switchAction);
	}
	
	public static void SwitchView(ViewIndex in_ViewIndex, Action switchAction = null) {
        Instance._SwitchView(in_ViewIndex, switchAction);
    }

	public static void SwitchView(ViewIndex in_ViewIndex, View.ViewData data) {
        // The data goes to whatever nextView holds once the switch call returns.
        Instance._setupWithData = true;
        Instance._SwitchView(in_ViewIndex, null);
        Instance._setupWithData = false;
        Instance.nextView.Setup(data);
    }

    private void _SwitchView(ViewIndex in_ViewIndex, Action switchAction = null) {
		// A request for ViewIndex.Current passes through both branches without doing anything.
		if (in_ViewIndex != ViewIndex.Current) {
			if (in_ViewIndex.viewBelongToTownBLock() && !ViewController.Instance._IsViewExist(in_ViewIndex)) {
				switchFlowStep = SwitchFlowStep.WAITING_SWITCH_ACTION;
				_waitingSwitchAction = true;

				// The action is stored on the main thread through Loom, while the switch below
				// runs at once and the flag is cleared straight after it.
				Loom.DispatchToMainThread(()=>{
					_switchAction = switchAction;
				});

				// The town block's views load at once here: the switch goes on as for any view.
				_SwitchViewImplement(in_ViewIndex, switchAction);
				_waitingSwitchAction = false;
				return;
			}

			_SwitchViewImplement(in_ViewIndex, switchAction);
		}
    }
	
	
	public void Update() {
		// Most cases set the next step for the following frame, so one switch spans several
		// frames.
		switch (_switchFlowStep)
		{
			case SwitchFlowStep.STAND_BY:
				break;
			case SwitchFlowStep.TRIGGER_SWITCH_VIEW:
				// With no lastView, all exit steps are skipped.
				switchFlowStep = lastView != null ? SwitchFlowStep.SWITCH_NORMAL : SwitchFlowStep.SWITCH_SKIPCURRENT;
				break;
			case SwitchFlowStep.SWITCH_NORMAL:
				lastView.WillExit();
				switchFlowStep = SwitchFlowStep.EXECUTE_ON_EXIT;
				break;
			case SwitchFlowStep.SWITCH_SKIPCURRENT:
				switchFlowStep = SwitchFlowStep.LEAVE_ACTION;
				break;
			case SwitchFlowStep.ON_EXIT_CANCELLED:
				switchFlowStep = SwitchFlowStep.STAND_BY;
				break;
			case SwitchFlowStep.EXECUTE_ON_EXIT:
				if(_waitingLeaveAction == false)
					switchFlowStep = SwitchFlowStep.ON_EXIT_DID_FINISH;
				break;
			case SwitchFlowStep.ON_EXIT_DID_FINISH:
				// Parking the view inactive comes before OnExitDidFinish cancels its invokes and
				// coroutines.
				MoveViewToStandByViewsArea(lastView);
				lastView.OnExitDidFinish();
				switchFlowStep = SwitchFlowStep.LEAVE_ACTION;
				break;
			case SwitchFlowStep.LEAVE_ACTION:
				// The waiting setter chooses the next step: the daily update wait or
				// EXECUTE_ON_ENTER.
				waiting = false;
				break;
			case SwitchFlowStep.DAILY_UPDATE:
				switchFlowStep = SwitchFlowStep.EXECUTE_ON_ENTER;
				if(this._waitingSwitchAction == false)
					switchFlowStep = SwitchFlowStep.EXECUTE_ON_ENTER;
				break;
			case SwitchFlowStep.ON_ENTER_CANCELLED:
				break;
			case SwitchFlowStep.EXECUTE_ON_ENTER:
				// Entering holds while a switch action or a daily update is still pending.
				if(_waitingSwitchAction == false) {
					MoveViewToCamera(nextView);
					// The view refreshes what it shows first: its title and buttons show it.
					nextView.WillEnter();
					// WillEnter runs first, so the title bar and buttons are set up for the view's
					// refreshed state.
					nextView.SetupBasicComponents();
					currentView = nextView;
					switchFlowStep = SwitchFlowStep.ON_ENTER_DID_FINISH;
				}
				break;
			case SwitchFlowStep.ON_ENTER_DID_FINISH:
				switchFlowStep = SwitchFlowStep.STAND_BY;
				nextView.OnEnterDidFinish();
				if (TutorialController.tutorialMode)
					nextView.SetupTutorial();
				Loom.Post<EventNames.OnSwitchView>(nextView.viewIdentifier);
				// The action is copied and cleared before it is called, so an action that stores a
				// new one does not have it wiped.
				Action switchAction = _switchAction;
				_switchAction = null;
				if (switchAction != null)
					switchAction();
				break;
			case SwitchFlowStep.WAITING_SWITCH_ACTION:
				if(_waitingSwitchAction == false)
				{
					switchFlowStep = SwitchFlowStep.DAILY_UPDATE;
				}
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// Setting true does nothing. On false, when a daily update is due, the flow waits at
	/// WAITING_SWITCH_ACTION. The fetch callback then applies the data, clears the flag, moves to
	/// DAILY_UPDATE and sets waitingCounter to the number of loaded views.
	/// </summary>
	public static bool waiting {
		set {
			if (value == false) { // normal closing flow
				if (CPlayerData.IsDailyAlreadyUpdateTime()) {
					switchFlowStep = SwitchFlowStep.WAITING_SWITCH_ACTION;
					Instance._waitingSwitchAction = true;
					CPlayerData.GetCloudDailyUpdate((integrate_data) => {
						CPlayerData.ApplyCloudDailyUpdate(integrate_data);
						Instance._waitingSwitchAction = false;
						switchFlowStep = SwitchFlowStep.DAILY_UPDATE;
						waitingCounter = Instance.loadedView.Count;
					});
				} else {
					switchFlowStep = SwitchFlowStep.EXECUTE_ON_ENTER;
				}
			}
		}
	}
	
	public static void DestoryNextView() {
		// A view that has already entered as currentView is never destroyed here.
		if (Instance.nextView != null && currentView != Instance.nextView) {
			Destroy(Instance.nextView.gameObject);
		}
	}
	
	public static bool dialogBlock {
		set {
			_dialogBlock = value;
		}
	}
	
	public void Setup() {
		// These child paths must exist under standByViewsArea_T. If one is missing, Find returns
		// null and GetComponent then throws.
		titleBar = standByViewsArea_T.Find("TitleBar").GetComponent<MenuTitleBar>();
		backBtn = standByViewsArea_T.Find("TitleBar/TitleBarBackHolder").GetComponent<MenuTitleBarBackButton>();
		menuBtn_Right = standByViewsArea_T.Find("MenuButton_Right").GetComponent<MenuButton_Prefab>();
		menuBtn_Left = standByViewsArea_T.Find("MenuButton_Left").GetComponent<MenuButton_Prefab>();

        foreach (var vi in ViewIndexExtension.allViewIndex) {
			
			// Town block views are loaded only when ViewIndex.Current belongs to the town block
			// itself.
			if (vi.viewBelongToTownBLock() && !(ViewIndex.Current.viewBelongToTownBLock())) continue;
			
			if (ViewIndexExtension.isViewNullAtStart(vi)) continue;

            // Each prefab is cloned, parked inactive under the stand-by area at its own z value,
            // and the clone's name is recorded.
            GameObject loadViewObj = Resources.Load<GameObject>("Views/Prefabs/" + vi.FilePath());
            loadViewObj = Instantiate(loadViewObj, Vector3.zero, Quaternion.identity);
            loadViewObj.transform.parent = standByViewsArea_T;
            loadViewObj.transform.localPosition = new Vector3(0, 0, vi.viewZValue());
            loadViewObj.transform.localScale = new Vector3(1, 1, 1);
            loadViewObj.SetActive(false);
            this._viewDictionary.Add(vi, loadViewObj.name);
        }
	}
	
	public static void MoveViewToCacheObjectsArea(GridViewDataCardIcon gvdci) {
		gvdci.transform.parent = Instance.cacheObjectsArea_T;
		gvdci.gameObject.SetActive(false);
	}
	
	public static void MoveViewToStandByViewsArea(GameObject go) {
		go.transform.parent = Instance.standByViewsArea_T;
		go.SetActive(false);
		// Parked views all take ViewIndex.Current's z value, not their own.
		go.transform.localPosition = new Vector3(0, 0, ViewIndex.Current.viewZValue());
	}
	
	public static void MoveViewToStandByViewsArea(View view) {
		view.transform.parent = Instance.standByViewsArea_T;
		view.gameObject.SetActive(false);
		view.transform.localPosition = new Vector3(0, 0, ViewIndex.Current.viewZValue());
	}
	
	public static void MoveViewToCamera(View view) {
		view.transform.parent = Instance.currentViewLayer_T;
		view.transform.localPosition = new Vector3(0, 0, Instance.currentViewLayer_T.localPosition.z);
		view.gameObject.SetActive(true);
	}
	
	public static void SetDialogBackPress(Action action) {
		Instance.onDialogBackPress = action;
	}
	
	public static void SetOverlayCardInfoBackPress(Action action) {
		Instance.onOverlayCardInfoBackPress = action;
	}
	
	public static void SetOverlayCardOptionBackPress(Action action) {
		Instance.onOverlayCardOptionBackPress = action;
	}
	
	public static void Back() {
		soundManager.Instance.sfxPlay("click_2");
	
        // Only the first stack element is handled: the overlay cases break to the final break, and
        // the default case returns. On an empty stack, only the click sound plays.
        foreach(var vi in OverlayStackManager.instance.getStack().getElements()) {
            switch(vi) {
                case ViewIndex.Overlay_Optimize_Result:
					Instance.onDialogBackPress.fireInMainThread();
					Instance.onDialogBackPress = null;
					break;
				case ViewIndex.Overlay_Card_Detail_Info_Normal:
					Instance.onOverlayCardInfoBackPress.fireInMainThread();
					Instance.onOverlayCardInfoBackPress = null;
					break;
				case ViewIndex.Overlay_Card_Detail_Info_For_Option:
					Instance.onOverlayCardOptionBackPress.fireInMainThread();
					Instance.onOverlayCardOptionBackPress = null;
					break;
                default:
                    // For any other element, the screen the player is on decides: lottery exits,
                    // the main views fire onBackPressed, and the rest switch to that element.
                    switch (CPlayerBehavior.onScreen())
                    {
                        case e_PlayerBehavior.LOTTERY:
                            USM._ins().exit();
                            break;

						// main views which suppose to go back to previous stack
						case e_PlayerBehavior.HOME:
						case e_PlayerBehavior.TEAM:
						case e_PlayerBehavior.CARD:
						case e_PlayerBehavior.TOWN_BLOCK_0:
						    ViewController.Instance.onBackPressed.fireInMainThread();
                            break;

						default:
							// When the current tutorial step clears on back, its current node is
							// reset to eW's tailNode before doNext(vi) is called.
							XftWeightIndicator.Instance.isPopBack = true;
							ViewController.SwitchView(vi);
							if (XftWeightIndicator.Instance.fset[XftWeightIndicator.Instance.currentTutorIdx].clearAtBackPressed)
                                XftWeightIndicator.Instance.currentNode = XftWeightIndicator.Instance.eW.tailNode;  // initialize the current node
							XftWeightIndicator.Instance.fset[XftWeightIndicator.Instance.currentTutorIdx].doNext(vi);	// this is for the "Submit or give up" dialog and return "Submit"
							break;
                    }
					return;
            }
			break;
        }
    }
	
	public static void SetBackPress(Action backPress) {
		Instance.onBackPressed = backPress;
	}
	
	public static void ResetBackButton() {
		Instance.onBackPressed = null;
		backBtn.On_TapDown();
	}
	
	public static void RightPressed() {
		// Presses are ignored while dialogBlock is set, and the click sound plays only when a
		// handler exists.
		if (_dialogBlock) return;
		
		if (Instance.onRightPressed != null) {
			soundManager.Instance.sfxPlay("click_2");
			Instance.onRightPressed.fireInMainThread();
		}
	}
	
	public static void ResetRightButton() {
		Instance.onRightPressed = null;
		menuBtn_Right.On_TapDown();
	}
	
	public static void LeftPressed() {
		if (_dialogBlock) return;
		
		if (Instance.onLeftPressed != null) {
			soundManager.Instance.sfxPlay("click_2");
			Instance.onLeftPressed.fireInMainThread();
		}
	}
	
	public static void ResetLeftButton() {
		Instance.onLeftPressed = null;
		menuBtn_Left.On_TapDown();
	}

	[Serializable]
	public class PreloadedView {
		public GameObject worldMap_worldMap;
	}

	public enum SwitchFlowStep
	{
		/// <summary>
		/// Starting at 1 means the default value 0 matches no case, so Update does nothing until a
		/// step is set.
		/// </summary>
		STAND_BY = 1,
		TRIGGER_SWITCH_VIEW,
		SWITCH_NORMAL,
		SWITCH_SKIPCURRENT,
		ON_EXIT_CANCELLED,
		EXECUTE_ON_EXIT,
		ON_EXIT_DID_FINISH,
		LEAVE_ACTION,
		DAILY_UPDATE,
		ON_ENTER_CANCELLED,
		EXECUTE_ON_ENTER,
		ON_ENTER_DID_FINISH,
		/// <summary>
		/// Holds until _waitingSwitchAction is false, then moves on to DAILY_UPDATE.
		/// </summary>
		WAITING_SWITCH_ACTION
	}
}
