/*
 * Holds one timed reward. SetupWithTime stores the claim window and the reward, builds the map
 * chest once from the view's template, and subscribes to the player-response and per-frame
 * notifications. Once about a second of frame time has built up, it either claims the reward
 * itself (when server time has passed the window's end) or shows the chest only while it is
 * unclaimed and server time is within [start, end). Claiming marks it claimed, asks
 * EventActionManager for the reward, and opens the reward dialog with the result.
 */
using UnityEngine;
using System;
using DG.Tweening;

public partial class FixedTimeRewardManager : MonoBehaviour, IManager, MH.IMNotificationObserver
{
	static FixedTimeRewardManager _instance = null;

	/// <summary>
	/// Compared directly with cloudData.serverTime, so both ends must use the same units as that
	/// value.
	/// </summary>
	int _claimStartTime;
	int _claimEndTime;
	
	/// <summary>
	/// _isReady is set by SetupWithTime and cleared by a claim. Automatic claiming needs it set and
	/// _isClaimed clear, so it fires at most once per setup.
	/// </summary>
	bool _isClaimed;
	bool _isReady;

	int _rewardId;
	Reward.Type _rewardType;
	int _rewardValue;
	string _rewardNotReadyToClaimMessage;

	float _elapsedTime;

	WorldMap_WorldMap_View _view;
	WorldMap_FixedTime_Reward _chestObject;

	public static void ReleaseInstance()
	{
		if (FixedTimeRewardManager._instance)
		{
			MonoBehaviour.Destroy(FixedTimeRewardManager._instance.gameObject);
			FixedTimeRewardManager._instance = null;
		}
	}

	public void SaveAllToDisk()
	{
	}

	public void LoadAllFromDisk()
	{
	}

	public void MUpdate(float deltaTime)
	{
	}

	public void Init()
	{
	}

	void Start()
	{		
	}
	
	/// <summary>
	/// Calling it again starts a new window: _isClaimed is reset and any existing chest is reused.
	/// rewardType arrives as an int and is cast to the enum without a check.
	/// </summary>
	public void SetupWithTime(int startTime, int endTime, int rewardId, int rewardType, int rewardValue, string rewardName = "")
	{	
		_claimStartTime 	= startTime;
		_claimEndTime		= endTime;
		_isClaimed			= false;
		
		_rewardId 			= rewardId;
		_rewardType 		= (Reward.Type)rewardType;
		_rewardValue 		= rewardValue;
		
		_isReady 			= true;
		
		// A current view of any other type makes this explicit cast throw. A null view skips the
		// chest but still subscribes below.
		_view = (WorldMap_WorldMap_View)GameState.getCurrentView();

		string titleText = TimeTitleText(_claimStartTime);

		// show the chest on map
		if(_view != null && this.gameObject.activeSelf)
		{
			if(_chestObject == null)
			{
				// This is System.Diagnostics.Debug.Assert, not Unity's; it is compiled in only
				// when DEBUG is defined.
				System.Diagnostics.Debug.Assert(_view.fixedTimeRewardTemplate != null);

				// generate the chest prefab once
				UnityEngine.GameObject chestObject 		= MonoBehaviour.Instantiate(_view.fixedTimeRewardTemplate);
				chestObject.transform.position			= _view.fixedTimeRewardTemplate.transform.position;
				chestObject.transform.localEulerAngles	= _view.fixedTimeRewardTemplate.transform.localEulerAngles;
				chestObject.transform.localScale		= _view.fixedTimeRewardTemplate.transform.localScale;
				// Assigning transform.parent keeps the world position copied above; the local
				// rotation and scale are then expressed relative to the new parent.
				chestObject.transform.parent 			= _view.fixedTimeRewardTemplate.transform.parent;

				_chestObject							= chestObject.GetComponent<WorldMap_FixedTime_Reward>();
			}
			
			UpdateDisplay();
			_view.fixedTimeRewardObject.SetActive(true);
			_view.fixedTimeRewardLabel.text = titleText;
		}

		MH.NotificationService.ReceiveNotification(this, MH.MNotificationIndex.UserPlayerRespond);

		MH.NotificationService.ReceiveNotification(this, MH.MNotificationIndex.MainControllerUpdate);
	}

	/// <summary>
	/// The flags are set before the server call, so the per-second check cannot claim a second time
	/// while the request is pending. The chest is hidden directly only when there is no active
	/// view.
	/// </summary>
	void _ClaimReward()
	{
		// show the chest on delay
		if(_view != null && this.gameObject.activeSelf)
		{
			DOVirtual.DelayedCall(1f, ()=> _view.fixedTimeRewardObject.SetActive(true));
		}
		else if(_chestObject != null)
		{
			_chestObject.gameObject.SetActive(false);
		}			

		_isClaimed = true;
		_isReady = false;
		
		Action callback = () => SuccessCallback();
		
		EventActionManager.ClaimReward(_rewardId, _rewardType, (Reward.Type rewardType, int rewardValue) => OpenRewardDialog(rewardType, rewardValue, callback));
	}

	public void ClaimReward()
	{
		_ClaimReward();
	}
	
	public void UpdateDisplay()
	{			
		if(_chestObject != null)
		{
			// Example: with start 1000 and end 2000, the chest is hidden at 999, shown at 1000 and
			// 1999, and hidden again at 2000.
			_chestObject.gameObject.SetActive(!_isClaimed && (UserDataManager.instance.playerData.cloudData.serverTime >= _claimStartTime) && (UserDataManager.instance.playerData.cloudData.serverTime < _claimEndTime));
		}
	}
	
	public void HandleNotification(MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
	{
		switch(notificationID)
		{
		case MH.MNotificationIndex.UserPlayerRespond:
		{
			// An as-cast, so userInfo of any other type arrives as null.
			PlayerDataUpdated(userInfo as GameJSON.TCRefundPendingGems);
		}
		break;

		case MH.MNotificationIndex.MainControllerUpdate:
		{
			const float kUpdateInterval = 1.0f;
			
			// sender is unboxed as a float; MainController posts Time.deltaTime. Any other boxed
			// type throws.
			_elapsedTime += (float)sender;
			
			// Strictly greater than one second. Example: frames of 0.6 and 0.5 reach 1.1 and run
			// the check, leaving 0.1 for the next interval.
			if(_elapsedTime > kUpdateInterval)
			{
				_elapsedTime -= kUpdateInterval;

				// The automatic claim needs server time strictly after the end, while
				// UpdateDisplay hides the chest from the end onward. So at exactly the end time
				// the chest is hidden but not yet claimed.
				if(_isReady && !_isClaimed && (UserDataManager.instance.playerData.cloudData.serverTime > _claimEndTime))
				{
					// auto claim when claim end date
					_ClaimReward();
				}
				else
				{
					UpdateDisplay();					
				}
			}
			break;
		}

		default:
			break;
		}
	}
}
