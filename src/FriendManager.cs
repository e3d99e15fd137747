/*
 * A lazily created singleton that survives scene loads. Creating it through instance subscribes it
 * to the per-frame and player-response notifications. Each frame's delta is added to _elapsedTime,
 * and each player response sets the next refresh time to 900 after the server time.
 * RequestFriendList asks EventActionManager to update platform friends, passing either null or the
 * current platform friend list.
 */
using UnityEngine;

public class FriendManager : MonoBehaviour, IManager, MH.IMNotificationObserver
{
	private static FriendManager _instance = null;

	private float elapsedTime
	{
		set
		{
			this._elapsedTime = value;
		}
	}

	public int nextRefreshTimeStamp
	{
		set
		{
			this._nextRefreshTimeStamp = value;
		}
	}

	private float _elapsedTime;

	private int _nextRefreshTimeStamp;

	public static FriendManager instance
	{
		get
		{
			if (FriendManager._instance == null)
			{
				// Init runs after DontDestroyOnLoad, so the subscriptions belong to the persistent
				// object. ReleaseInstance clears the field, so the next access builds a new
				// manager.
				FriendManager._instance = new GameObject("FriendManager").AddComponent<FriendManager>();
				MonoBehaviour.DontDestroyOnLoad(FriendManager._instance.gameObject);
				FriendManager._instance.Init();
			}
			return FriendManager._instance;
		}
	}

	public MainController.Flag GetFlag()
	{
		return MainController.Flag.kFlag_None;
	}

	public System.Type ClassType()
	{
		return typeof(FriendManager);
	}

	public static void ReleaseInstance()
	{
		if (FriendManager._instance)
		{
			MonoBehaviour.Destroy(FriendManager._instance.gameObject);
			FriendManager._instance = null;
		}
	}

	public void Init()
	{
		MH.NotificationService.ReceiveNotification(this, MH.MNotificationIndex.MainControllerUpdate);

		MH.NotificationService.ReceiveNotification(this, MH.MNotificationIndex.UserPlayerRespond);
	}

	public void MUpdate(float deltaTime)
	{
	}

	public void SaveAllToDisk()
	{
	}

	public void LoadAllFromDisk()
	{
	}

	public void RequestFriendList(bool getPlatformFriend = true)
	{
		if (getPlatformFriend)
		{
			EventActionManager.UpdatePlatformFriend(null);
		}
		else
		{
			PlatformFriendDataManager.instance.PrintData();
			EventActionManager.UpdatePlatformFriend(PlatformFriendDataManager.instance.GetPlatformFriend);
		}
	}

	private void RefreshUpdateTime()
	{
	}

	public void HandleNotification(MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
	{
		if (notificationID == MH.MNotificationIndex.MainControllerUpdate)
		{
			// sender is unboxed as the frame's float delta; any other boxed type throws.
			this.elapsedTime = this._elapsedTime + (float)sender;
			return;
		}
		if (notificationID != MH.MNotificationIndex.UserPlayerRespond)
		{
			return;
		}
		// Example: a server time of 10000 gives a next refresh of 10900, in the same units as
		// serverTime.
		this.nextRefreshTimeStamp = UserDataManager.instance.playerData.cloudData.serverTime + 900;
		this.RefreshUpdateTime();
	}
}
