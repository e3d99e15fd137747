/*
 * Holds the session with the Tencent platform and relays its results to the game. Instance lazily
 * creates one persistent manager. Login data, tokens and the current state string live in static
 * fields that the platform API and the iOS wrapper read. Logging in goes from TC_Login to the
 * wrapper's native login and then to HandleGetLoginData, which stores the credentials, starts a
 * repeating heartbeat and raises TC_LoginSuccessEvent. Shares record the state and share type
 * before handing off to TencentWrapper; image shares wait until a screenshot is captured at the
 * end of the frame. Purchase results arrive through the static Invoke methods, and privacy policy
 * pages are fetched and cached per page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Runtime.InteropServices;

public class TencentManager : MonoBehaviour
{
	/// <summary>
	/// Raised by InvokePurchaseSuccessEvent and emptied of all subscribers by TC_ResetIAPEvent,
	/// together with the fail and cancel events.
	/// </summary>
	public static event Action<TencentPurchase> TC_PurchaseSuccessEvent;

	public static event Action<int> TC_PurchaseFailEvent;
	public static event Action TC_PurchaseCancelEvent;

	public static event Action<TC_LoginType, Dictionary<string, string>> TC_LoginSuccessEvent;
	public static event Action<string, int> TC_LoginFailEvent;

	public static event Action TC_ShareFailEvent;

	/// <summary>
	/// External callbacks; ResetExternalAction clears the success, fail and cancel ones together.
	/// </summary>
	public static Action successAction;
	public static Action cancelAction;
	public static Action<int> failAction;
	public static Action<int, bool> calimRewardAction;

	public static ViewIndex viewIdentifier;
	public static int outsideNum;
	public static string outsideString;
	private static int retryCount = 0;

	public enum TC_LoginType
	{
		NONE,
		QQ,
		WeChat,
		QQHALL
	}

	public enum ShareType
	{
		/// <summary>
		/// Only TC_FRIEND_ZONE_SHARE sends a share to QZone or the WeChat timeline in
		/// TencentWrapper.ShareToPlatform; any other value shares to a friend.
		/// </summary>
		TC_SHARE_TYPE_NONE = -1,
		TC_NORMAL_SHARE = 0,
		TC_FRIEND_ZONE_SHARE = 1
	}

	public enum API_ShareType
	{
		TC_API_SHARE_INVITE = 0,
		TC_API_SHARE_SHARE = 1,
		TC_API_SHARE_QZONE = 2,
		TC_API_SHARE_WXTIMELINE = 3
	}

	/// <summary>
	/// Filled by HandleGetLoginData and cleared by TC_Logout. Heartbeat and TencentPlatformAPI read
	/// them at call time, so empty strings mean requests go out without a login.
	/// </summary>
	public static string TC_OpenID = "";
	public static string TC_AccessToken = "";
	public static string TC_PayToken = "";
	/// <summary>
	/// GetLoginDataCallBack passes this value back as the state of the login result, so it must
	/// hold the state of the action in progress.
	/// </summary>
	public static string TC_CurrentState = "";

	public static readonly string STATE_LOGIN = "login";
	public static readonly string STATE_SHARE = "share";
	public static readonly string STATE_PURCHASE = "purchase";
	public static readonly string STATE_CREATE_ORDER = "createOrder";
	public static readonly string STATE_TESTING = "testing";
	public static readonly string STATE_INVITE_FD = "invite_fd";
	public static readonly string STATE_SHARE_IMAGE = "share_image";
	public static readonly string STATE_ENTER_CURRENT_FLOOR = "enter_current_floor";
	public static readonly string STATE_RETRY_CURRENT_FLOOR = "retry_current_floor";
	public static readonly string STATE_CLEAR_CURRENT_FLOOR = "clear_current_floor";
	public static readonly string STATE_RECOVER_STAMINA = "recover_stamina";
	public static readonly string STATE_LUCKY_DRAW = "luck_draw";
	public static readonly string STATE_MATERIAL_DRAW = "material_draw";
	public static readonly string STATE_FRIEND_LUCKY_DRAW = "friend_lucky_draw";
	public static readonly string STATE_EXTEND_BOX = "extend_box";
	public static readonly string STATE_EXTEND_FRIEND = "extend_friend";
	public static readonly string STATE_CLAIM_REWARD = "claim_reward";

	public static readonly string CommonImageCachePath = "";

	private static ShareType tcShareType = ShareType.TC_SHARE_TYPE_NONE;

	/// <summary>
	/// The PNG bytes of the last screenshot, overwritten by each capture.
	/// </summary>
	public static byte[] getImgByte;
	public static GameObject qZoneShareObject;
	/// <summary>
	/// Reset to false on every purchase failure, whether or not anyone listens to the fail event.
	/// </summary>
	public static bool blockButton = false;

	/// <summary>
	/// Tells OnApplicationPause whether to restart the heartbeat on resume.
	/// </summary>
	public bool StartHeartBeat = false;

	static TencentManager _instance = null;

	/// <summary>
	/// Set by TC_Login. It chooses the heartbeat URL here and the profile endpoints in
	/// TencentPlatformAPI, and is reset to NONE at logout.
	/// </summary>
	public static TC_LoginType loginType;

	/// <summary>
	/// Host and folder without a scheme; GetPrivacyPolicy adds the scheme in front and the page
	/// number plus ".txt" after.
	/// </summary>
	public string filePath = LLNetworkManager.misatorGameSubdomain + ".ds.gamehost.example/privacy-policy-test/";
	public Dictionary<string, string> privacyDict;

	public static PurchaseOption option = null;

	/// <summary>
	/// _instance is assigned only here, so a TencentManager placed in a scene by hand is not the
	/// one Instance returns. DontDestroyOnLoad keeps the created one across scene loads.
	/// </summary>
	public static TencentManager Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("TencentManager");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<TencentManager>();
			}
			return _instance;
		}
	}

	// The heartbeat pauses with the application and comes back with it.
	public void OnApplicationPause(bool pause)
	{
		// Resuming restarts the heartbeat only if StartHeartBeat is still true, so a heartbeat
		// stopped by StopHeartBeat stays stopped.
		if (pause)
			CancelInvoke("Heartbeat");
		else if (StartHeartBeat)
			CallStartHeartBeat();
	}

	public void CallStartHeartBeat()
	{
		StartHeartBeat = true;
		// Cancelling first keeps repeated calls (each login, each resume) from stacking several
		// schedules. The first send comes with no delay, and the repeating call finds Heartbeat by
		// its name.
		CancelInvoke("Heartbeat");
		InvokeRepeating("Heartbeat", 0f, Core.Config.heartBeatInterval);
	}

	//******************
	// Tencent Login (Not In Use)
	//******************

	// State are strings that tell the program 
	// which type of action is taking place.
	public void TC_Login(TC_LoginType type, string state)
    {
		// The type is stored before the native call so the later callback's success event and the
		// heartbeat URL use it.
		loginType = type;
		TC_CurrentState = state;
		TencentWrapper.Instance.Login(type);
	}
	
	public void TC_Logout()
    {
		TencentWrapper.Instance.Logout();
		StopHeartBeat();
		TC_OpenID = "";
		TC_AccessToken = "";
		TC_PayToken = "";
		loginType = TC_LoginType.NONE;
	}

	public void TC_ShareToTencent(string getTitle, string getDesc, string url, string imgPath, int imgLength, string loginType, ShareType getType, string state)
	{
		TC_CurrentState = state;
		tcShareType = getType;
		// imgPath goes to the wrapper as the icon URL. The login type string is compared with
		// "WeChat": for example "WeChat" with TC_FRIEND_ZONE_SHARE goes to the WeChat timeline,
		// and any other string takes the QQ route.
		TencentWrapper.Instance.ShareToPlatform(getTitle, getDesc, url, imgPath, loginType, getType);
	}

	// Shares a screenshot of the screen as it is now.
	public void TC_ShareImageToTencent(string getTitle, string getDesc, string url, int imgLength, string loginType, ShareType getType, string state, GameObject QZoneObject = null)
	{
		TC_CurrentState = state;
		tcShareType = getType;
		qZoneShareObject = QZoneObject;
		// The lambda runs after the capture and reads getImgByte then, so it gets the new
		// screenshot and not the bytes held now.
		TakeScreenShotToByteArray(() => TencentWrapper.Instance.ShareImageToPlatform(getTitle, getDesc, url, getImgByte, loginType, getType));
	}

	public void TC_RefreshToken(string LoginType, string state)
	{
	
	}

	//******************
	// Tencent Payment IAP
	//******************
	//MSDK支付功能说明
	//发起支付时，传入的价格是以“角”为单位的点数；而非人民币。即1元 = 10点。
	//0.1元 = 1点。100元 = 1000点。
	public static void TC_Purchase(int amount, int userLevel, string getLoginType, string state)
    {
		
    }

	// GOOGLE AMAZON PAYMENT
	// Specify productID
	
	public static void TC_Purchase(string productID, int userLevel, string state)
	{

	}

    public static void TC_SetUserInfo(string platform)
    {
	
    }

	public void TC_SetPaymentEnvironment(bool isPaymentTesting)
	{
	
	}

	// event resetter
	public static void TC_ResetIAPEvent()
	{
		// Assigning null inside the declaring class drops every subscriber at once.
		TC_PurchaseSuccessEvent = null;
		TC_PurchaseFailEvent = null;
		TC_PurchaseCancelEvent = null;
	}

	// event resetter
	public static void TC_ResetSocilaEvent()
	{
		
	}

	// event resetter
	public static void TC_ResetLoginEvent()
	{
		TC_LoginSuccessEvent = null;
		TC_LoginFailEvent = null;
	}
	
	// SHARE TO TENCENT CALLBACK
	public void ShareToTencentCallBack(string shareNotify)
	{
		
	}

	// HANDLE PAYMENT CALLBACK
	public void PurchaseResultCallBack(string paymentInfo)
	{
		
	}
	
	// TC login callback
	// A success without the login fields (the login itself) fetches them; with them, it is the
	// signed-in account.
	public void HandleGetLoginData(string state, string openID, string openKey, string pf, string pfkey, string payToken, string sessionType, string sessionID, string channelID, string eflag)
	{
		// Any flag but "0" is a failure and is parsed as the error code, so a failing eflag must
		// be an integer string.
		if (eflag != "0")
		{
			if (TC_LoginFailEvent != null)
				TC_LoginFailEvent(state, int.Parse(eflag));
			return;
		}

		if (openID == null)
		{
			// The iOS wrapper's Unity_LoginSuccess passes only nulls with flag "0", so a fresh
			// login ends here and asks for the login data.
			TencentWrapper.Instance.RefreshToken(state);
			return;
		}

		TC_OpenID = openID;
		TC_AccessToken = openKey;
		TC_PayToken = payToken;
		TC_CurrentState = state;

		// Started after the credentials are stored, since the first heartbeat fires at once and
		// reads them.
		CallStartHeartBeat();

		if (TC_LoginSuccessEvent != null)
		{
			// These keys are what success subscribers read from the dictionary.
			TC_LoginSuccessEvent(loginType, new Dictionary<string, string> {
				{ "openId", openID }, { "openKey", openKey }, { "pf", pf }, { "pfKey", pfkey },
				{ "payToken", payToken }, { "sessionType", sessionType }, { "sessionId", sessionID }, { "channelId", channelID }
			});
		}
	}

	// GetLoginData callback: no open id is no login (1000, no access token).
	public void GetLoginDataCallBack(string LoginData)
	{
		// LitJson maps the JSON keys onto TencentLoginData's fields by name.
		TencentLoginData data = LitJson.JsonMapper.ToObject<TencentLoginData>(LoginData);
		// The flag is "1000" when openId is null or empty and "0" otherwise. A result without an
		// openId therefore raises the fail event with 1000 and never reaches the refresh branch.
		HandleGetLoginData(TC_CurrentState, data.openId, data.openKey, data.pf, data.pfKey, data.payToken, data.sessionType, data.sessionId, data.channelId, string.IsNullOrEmpty(data.openId) ? "1000" : "0");
	}
	
	// Takes the pending payment off: the purchase's option, or null when none is pending.
	public PurchaseOption TC_RemovePayment()
	{
		// Reading and clearing together hands a pending payment out once; a second call returns
		// null.
		PurchaseOption pending = option;
		option = null;
		return pending;
	}

	// HANDLE LOGIN CALLBACK
	public void PurchaseLoginCallBack(string LoginData)
	{
		
	}

	// Share was called but fail
	public void ShareFail(string state){
		// The fail event carries no arguments, so the state is not passed on.
		if (TC_ShareFailEvent != null)
		{
			TC_ShareFailEvent();
		}
    }

	public void SendHeartbeat(string heartbeatUrl, Dictionary<string, object> getParam, Dictionary<string, object> postParam)
	{
		string query = "";
		Dictionary<string, string> fields = new Dictionary<string, string>();
		foreach (KeyValuePair<string, object> param in getParam)
			query += (query == "" ? "?" : "&") + param.Key + "=" + param.Value;
		foreach (KeyValuePair<string, object> param in postParam)
			fields[param.Key] = param.Value.ToString();
		// The answer is ignored.
		SignInService.Request(heartbeatUrl + query, fields, answer => {});
	}

	public void StopHeartBeat()
	{
		// Clearing the flag keeps a resume from restarting the heartbeat.
		StartHeartBeat = false;
		CancelInvoke("Heartbeat");
	}

	//******************
	// Log
	//******************

	// The platform's log messages go to the game's log.
	public void SendTLogMessage(string logMessage)
	{
		Debug.Log("[TLog] " + logMessage);
	}

	//******************
	// Dialog for debugging
	//******************

	public static void ShowDialog(string showMessage)
	{
	}

	//******************
	// Tencent Callback
	//******************

	public static void InvokePurchaseSuccessEvent(TencentPurchase p)
	{
		// The analytics event and the payment file removal run only when the success event has a
		// subscriber. An amount of 6 gives the event name "af_purchase_billing_6".
		if (TC_PurchaseSuccessEvent != null)
		{
			TC_PurchaseSuccessEvent(p);

			// End billing event when purchase success 
			Ext.AFEvent($"af_purchase_billing_{p.amount}");

            // The stored payment record for this pay code is deleted only when PaymentIndex is -1
            // and the file exists.
            if (TencentPrefs.PaymentIndex == -1 && FileManager.Exists(TencentPrefs.PaymentPath("" + p.payCode)))
            {
                File.Delete(TencentPrefs.PaymentPath("" + p.payCode));
            }
			
		}

		Debug.Log("InvokePurchaseSuccessEvent: invoked");

		// Registered whether or not the event had subscribers; it resets viewIdentifier to
		// ViewIndex.None when OnTransactionType0Done fires.
		EventDelegate.Add(M4u.DataPackageTransactionManager.instance.OnTransactionType0Done, M4u.DataPackageTransactionManager.OnTransactionType0DoneHandler.DoOnce(delegate()
		{
			TencentManager.viewIdentifier = ViewIndex.None;
		}), true);
	}

	public static void InvokePurchaseFailEvent(int errorCode)
	{
		if (TC_PurchaseFailEvent != null)
		{
			TC_PurchaseFailEvent(errorCode);
		}

		// Fixes new round
		Debug.Log("TencentManager: new_round resetting block button");
		blockButton = false;
	}

	private static void ResetExternalAction()
	{
		successAction = null;
		failAction = null;
		cancelAction = null;
	}

  public void TakeScreenShotToByteArray(Action nextAction) {
	  // Runs as a coroutine on this component, so the manager's GameObject must be active.
	  StartCoroutine(ProcessImage(nextAction));
	}

	// Captures the screen into getImgByte as PNG
	private IEnumerator ProcessImage(Action nextAction)
	{
		// ReadPixels reads the current frame buffer, so the capture waits until the frame has been
		// fully rendered.
		yield return new WaitForEndOfFrame();

		Texture2D screenShot = new Texture2D(Screen.width, Screen.height);
		screenShot.filterMode = FilterMode.Bilinear;
		screenShot.wrapMode = TextureWrapMode.Clamp;
		screenShot.anisoLevel = 0;
		Rect region = new Rect(0, 0, Screen.width, Screen.height);
		// Copies the whole screen into the texture starting at its corner; Apply uploads the
		// pixels to the texture.
		screenShot.ReadPixels (region, 0, 0);
		screenShot.Apply ();

		getImgByte = screenShot.EncodeToPNG();
		if (nextAction != null)
			nextAction();
	}

	// Add in for downloading images for floor backgrounds
	public void BatchDownloadImageToCache(string[] url){

    // This is no longer in use.
	}

	// Batch image download.
	public void BatchDownloadImage(string[] url, string[] fileName){

	}

	// Recieves filepath which file was downloaded to
	public void DownloadImageCallback(string filePath){

	}

	// For wake up notify
	public void WakeUpNotifyCallBack(string flag)
	{

	}

	// Unloads the privacy policy text file
	public void UnloadPrivacyPolicy()
	{
		// The next GetPrivacyPolicy call fetches pages again.
		privacyDict = null;
	}

	// The page's text, fetched from filePath once and kept until unloaded.
	public void GetPrivacyPolicy(int page, Action<string> onSuccess)
	{
		// Pages are cached by their number as a string. A cached page calls onSuccess at once, and
		// an uncached one calls it when the request answers.
		if (privacyDict == null)
			privacyDict = new Dictionary<string, string>();

		string text;
		if (privacyDict.TryGetValue(page.ToString(), out text))
		{
			onSuccess(text);
			return;
		}

		SignInService.Request("https://" + filePath + page + ".txt", new Dictionary<string, string>(), answer => {
			privacyDict[page.ToString()] = answer;
			onSuccess(answer);
		});
	}

	// Tells the platform's server the player is still on, on the login's platform.
	private void Heartbeat()
	{
		// QQ logins use heartbeatQQUrl and WeChat logins use heartbeatWXUrl. NONE and QQHALL fall
		// back to heartbeatUrl. The open id goes in the query and the access token in the posted
		// fields.
		string url = loginType == TC_LoginType.QQ ? Core.Config.heartbeatQQUrl : loginType == TC_LoginType.WeChat ? Core.Config.heartbeatWXUrl : Core.Config.heartbeatUrl;
		SendHeartbeat(url, new Dictionary<string, object> { { "openid", TC_OpenID } }, new Dictionary<string, object> { { "accessToken", TC_AccessToken } });
	}
	
}
