using System;
using UnityEngine;
using LitJson;

/// <summary>
/// The other half of FixedTimeRewardManager: its instance, the server's chest and the claim's
/// reward popup.
/// </summary>
public partial class FixedTimeRewardManager
{
	public static FixedTimeRewardManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("FixedTimeRewardManager").AddComponent<FixedTimeRewardManager>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}

	/// <summary>
	/// Ticked by the MainControllerUpdate notification, not by MainController's update loop.
	/// </summary>
	public MainController.Flag GetFlag()
	{
		return MainController.Flag.kFlag_None;
	}

	public Type ClassType()
	{
		return typeof(FixedTimeRewardManager);
	}

	/// <summary>
	/// Asks the server for the timed chest: an unclaimed one is set up on the world map (on screen)
	/// with its claim window.
	/// </summary>
	public void ShowOnWorldMap()
	{
		ServerCom.GetFixedTimeReward(chest => {
			if (!(bool)chest["claimed"])
				SetupWithTime((int)chest["startTime"], (int)chest["endTime"], (int)chest["rewardId"], (int)chest["rewardType"], (int)chest["rewardValue"], (string)chest["name"]);
		});
	}

	/// <summary>
	/// The chest's label: the times its window opens and closes.
	/// </summary>
	string TimeTitleText(int startTime)
	{
		return DateTimeOffset.FromUnixTimeSeconds(startTime).ToLocalTime().ToString("MMM d HH:mm") + " - " + DateTimeOffset.FromUnixTimeSeconds(_claimEndTime).ToLocalTime().ToString("MMM d HH:mm");
	}

	/// <summary>
	/// The popup of the reward claimed; its end runs callback.
	/// </summary>
	void OpenRewardDialog(Reward.Type rewardType, int rewardValue, Action callback)
	{
		switch (rewardType)
		{
			case Reward.Type.DIAMOND:
				CutsceneAnimationController.CreateDiamondReward(rewardValue, callback);
				break;
			case Reward.Type.COIN:
				CutsceneAnimationController.CreateGold(rewardValue, callback);
				break;
			case Reward.Type.FRIENDPOINT:
				CutsceneAnimationController.CreateFriendPoint(rewardValue, callback);
				break;
			case Reward.Type.RECOVERY:
				CutsceneAnimationController.CreateStamina(true, callback);
				break;
			default:
				callback();
				break;
		}
	}

	void SuccessCallback()
	{
		UpdateDisplay();
	}

	void PlayerDataUpdated(GameJSON.TCRefundPendingGems refundPendingGems)
	{
		UpdateDisplay();
	}
}
