using UnityEngine;

/// <summary>
/// The base class does nothing but pick the share for the platform. Platform subclasses override
/// the virtual members.
/// </summary>
public class TencentWrapper : MonoBehaviour {

	static TencentWrapper _instance = null;

	/// The platform's wrapper: the native one on iOS, elsewhere the sign-in stand-in's.
	public static TencentWrapper Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("TencentWrapper");
				DontDestroyOnLoad(go);
#if UNITY_IPHONE && !UNITY_EDITOR
				_instance = go.AddComponent<TencentWrapperIOS>();
#else
				_instance = go.AddComponent<SignInTencentWrapper>();
#endif
				_instance.Setup();
			}
			return _instance;
		}
	}

	public virtual void Setup()
	{
	}

	public virtual void Login(TencentManager.TC_LoginType type)
	{
	}
	
	public virtual void Logout()
	{
	}

	public virtual void ShareToQQ(string title, string description, string url, string iconUrl)
	{
	}

	public virtual void ShareToWeChat(string title, string description, string url, string iconUrl)
	{
	}

	public virtual void ShareToQZone(string title, string description, string url, string iconUrl)
	{
	}

	public virtual void ShareToWeChatTimeline(string title, string description, string url, string iconUrl)
	{
	}

	public virtual void ShareToWeChatTimelineWithPhoto(string title, string description, string url, byte[] imageData)
	{
	}

	// A normal share goes to a friend, a friend-zone share to QZone or the WeChat timeline.
	public void ShareToPlatform(string title, string description, string url, string iconUrl, string loginType, TencentManager.ShareType shareType)
	{
		bool friendZone = shareType == TencentManager.ShareType.TC_FRIEND_ZONE_SHARE;
		if (loginType == TencentManager.TC_LoginType.WeChat.ToString())
		{
			if (friendZone)
				ShareToWeChatTimeline(title, description, url, iconUrl);
			else
				ShareToWeChat(title, description, url, iconUrl);
		}
		else
		{
			if (friendZone)
				ShareToQZone(title, description, url, iconUrl);
			else
				ShareToQQ(title, description, url, iconUrl);
		}
	}
	
	// WeChat takes the image itself; QQ takes it as a file, saved first.
	public void ShareImageToPlatform(string title, string description, string url, byte[] imageData, string loginType, TencentManager.ShareType shareType)
	{
		if (loginType == TencentManager.TC_LoginType.WeChat.ToString())
		{
			ShareToWeChatTimelineWithPhoto(title, description, url, imageData);
			return;
		}
		string imagePath = Application.persistentDataPath + "/share.png";
		SaveGifAsPngToFile(imagePath, imageData);
		ShareToPlatform(title, description, url, imagePath, loginType, shareType);
	}
	
	public virtual void RefreshToken(string key)
	{
	}
	
	public virtual void PurchaseProduct(string productId, int userLevel)
	{
	}

	public virtual void TersafeSetUserInfo(string platform)
	{
	}

	public virtual void SaveGifAsPngToFile(string filepath, byte[] imageData)
	{
	}

	//downloads images from url, and returns filepath of downloaded image
	public virtual void BatchDownloadImages(string[] urls, string[] filepaths)
	{
	}

	//// Objective-C Callbacks
	public virtual void Unity_GetLoginDataSuccess(string serializedData)
	{
	}

	public virtual void Unity_GetLoginDataFailWithError(string serializedData)
	{
	}

	//If Success, variable will contain account expire time
	public virtual void Unity_LoginSuccess(string serializedLoginData)
	{
	}

	public virtual void Unity_LoginFailWithError(string errorCode)
	{
	}
	
	public virtual void Unity_ShareSuccess(string key)
	{
	}
	
	public virtual void Unity_ShareFailWithError(string keyAndErrorCode)
	{
	}

	// Log Message
	public virtual void Unity_SendTLogMessage(string message)
	{
	}
	
	public virtual void Unity_PurchaseSuccess()
	{
	}
	
	public virtual void Unity_PurchaseFailWithError(string errorCode)
	{
	}

	// returns file path of image saved
	public virtual void Unity_DownloadImageCompleted(string filepath)
	{
	}

	// Notifies of wake up from an AWAKE_NOTIFY_TIME
	public virtual void Unity_WakeupWithError(string errorCode)
	{
	}
}
