/*
 * Binds TencentWrapper to native iOS functions linked into the app binary and turns the native
 * callbacks into TencentManager calls. Each override forwards its arguments to one native
 * function, in some cases in a different order. Login and login-data callbacks feed
 * HandleGetLoginData, and share failures feed ShareFail. Purchase callbacks take the pending
 * PurchaseOption from TencentManager. A success builds a TencentPurchase from it and the Shop
 * tables. A failure logs analytics for two codes and raises the fail event.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Runtime.InteropServices;

public class TencentWrapperIOS : TencentWrapper {
	
	/// <summary>
	/// Only eFlag_Succ is used in this class, as the flag a login success reports.
	/// </summary>
	private enum eFlag {
		eFlag_Succ = 0,				///< 成功标识
		eFlag_QQ_NoAcessToken = 1000,	///< QQ登录AccessToken错误
		eFlag_QQ_UserCancel = 1001,	///< 用户取消QQ登录
		eFlag_QQ_LoginFail = 1002,	///< QQ登录失败
		eFlag_QQ_NetworkErr = 1003,	///< 网络错误
		eFlag_QQ_NotInstall = 1004,	///< QQ未安装
		eFlag_QQ_NotSupportApi = 1005,///< QQ接口不支持
		eFlag_QQ_AccessTokenExpired = 1006,///< QQ登录AccessToken过期
		eFlag_QQ_PayTokenExpired	= 1007,///< QQ登录PayToken过期

		eFlag_WX_NotInstall = 2000,	///< 微信未安装
		eFlag_WX_NotSupportApi = 2001,///< 微信接口不支持
		eFlag_WX_UserCancel = 2002,	///< 用户取消微信登录
		eFlag_WX_UserDeny = 2003, 	///< 用户拒绝微信登录
		eFlag_WX_LoginFail = 2004,	///< 微信登录失败
		
		eFlag_WX_RefreshTokenSucc = 2005,	///< 微信刷新票据成功
		eFlag_WX_RefreshTokenFail = 2006, 	///< 微信刷新票据失败
		eFlag_WX_AccessTokenExpired = 2007, ///< 微信登录AccessToken过期
		eFlag_WX_RefreshTokenExpired = 2008, ///< 微信登录RefreshToken过期
	};

	/// <summary>
	/// kTencentPurchaseError_IAPPayFailed has the value 10003, the code Unity_PurchaseFailWithError
	/// handles apart.
	/// </summary>
	public enum Error {
		kTencentPurchaseError_LoginPayTokenExpired = 10000,
		kTencentPurchaseError_LoginExpired = 10001,
		kTencentPurchaseError_OrderGoodsFailed = 10002,
		kTencentPurchaseError_IAPPayFailed = 10003,
		kTencentPurchaseError_DistributeGoodsFailed = 10004,
		kTencentPurchaseError_NetworkError = 10005,
		kTencentPurchaseError_LoginDifferentAccount = 10006,
	};

	/// <summary>
	/// "__Internal" binds to functions linked into the iOS binary itself; TencentWrapper.Instance
	/// adds this class only on iPhone builds outside the editor.
	/// </summary>
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_LoginQQ();
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_LoginWeChat();
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_Logout();
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_Relogin();

	[DllImport ("__Internal")]
	public static extern string _ObjC_TencentUnityAPI_getChannelID();

	[DllImport ("__Internal")]
	public static extern string _ObjC_TencentUnityAPI_getAppID();

	[DllImport ("__Internal")]
	public static extern string _ObjC_TencentUnityAPI_getAppKey();

	///////////////// SHARE FUNCTIONS //////////////////////
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_ShareToQQ(string title, string description, string imageUrl, string url);
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_ShareToWeChat(string title, string description, string imageUrl, string url);
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_ShareToQZone(string title, string description, string imageUrl, string url);

	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_ShareToWeChatTimeLine(string title, string description, string imageUrl, string url);
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_ShareToWeChatTimeLineWithPhoto(string title, string description, string url, byte[] imageData, int imageLength);
	
	[DllImport ("__Internal")]
	public static extern string _ObjC_TencentUnityAPI_GetLoginDataWithKey(string key, bool autoRefresh, bool isPayment, bool checkExpire);
	
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_PurchaseProduct(string productId, int userLevel);

///////////////// GET FUNCTIONS //////////////////////
	[DllImport ("__Internal")]
	public static extern int _ObjC_TencentUnityAPI_IsQQReady();

	[DllImport ("__Internal")]
	public static extern int _ObjC_TencentUnityAPI_IsWeChatReady();
/////////////////////////////////////
	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_TersafeSetUserInfo(string platform);

	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_SetClassName(string name);

	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_SaveGifToPng(string filepath, byte[] imageData, int imageLength);

	[DllImport ("__Internal")]
	public static extern void _ObjC_TencentUnityAPI_BatchDownloadImage(string[] urls, string[] filepaths, int count);
	/// <summary>
	/// Nothing to prepare; the native side needs no setup call here.
	/// </summary>
	public override void Setup()
	{
	}

	/// <summary>
	/// NONE and QQHALL start no native login, but the dialog is still hidden.
	/// </summary>
	public override void Login(TencentManager.TC_LoginType type)
	{
		if(type == TencentManager.TC_LoginType.QQ)
		{
			_ObjC_TencentUnityAPI_LoginQQ();
		}
		else if(type == TencentManager.TC_LoginType.WeChat)
		{
			_ObjC_TencentUnityAPI_LoginWeChat();
		}
		Dialog.Hide();
	}
	
	public override void Logout()
	{
		_ObjC_TencentUnityAPI_Logout();
	}

	public override void ShareToQQ(string title, string description, string url, string iconUrl){
		Debug.Log("[TencentSDK] Invoke share to QQ");
		// The native share takes the image before the URL, so iconUrl goes third and url fourth;
		// the other share overrides swap them the same way.
		_ObjC_TencentUnityAPI_ShareToQQ(title, description, iconUrl, url);
	}

	public override void ShareToWeChat(string title, string description, string url, string iconUrl){
		Debug.Log("[TencentSDK] Invoke share to WeChat");
		_ObjC_TencentUnityAPI_ShareToWeChat(title, description, iconUrl, url);
	}

	public override void ShareToQZone(string title, string description, string url, string iconUrl){
		Debug.Log("[TencentSDK] Invoke share to QZone");
		_ObjC_TencentUnityAPI_ShareToQZone(title, description, iconUrl, url);
	}
	
	
	public override void ShareToWeChatTimeline(string title, string description, string url, string iconUrl){
		Debug.Log("[TencentSDK] Invoke share to WeChatTimeline");
		_ObjC_TencentUnityAPI_ShareToWeChatTimeLine(title, description, iconUrl, url);
	}

	public override void ShareToWeChatTimelineWithPhoto(string title, string description, string url, byte[] imageData)
	{
		Debug.Log("[TencentSDK] Invoke share to WeChatTimeline With Photo");
		// A marshalled byte array carries no length, so it is passed on its own.
		_ObjC_TencentUnityAPI_ShareToWeChatTimeLineWithPhoto(title, description, url, imageData, imageData.Length);
	}

	public override void RefreshToken(string key)
	{
	}
	
	public override void PurchaseProduct(string productId, int userLevel)
	{
		_ObjC_TencentUnityAPI_PurchaseProduct(productId, userLevel);
	}

	public override void TersafeSetUserInfo(string platform)
	{
		_ObjC_TencentUnityAPI_TersafeSetUserInfo (platform);
	}

	public override void SaveGifAsPngToFile(string filepath, byte[] imageData)
	{
		_ObjC_TencentUnityAPI_SaveGifToPng (filepath, imageData, imageData.Length);
	}

	public override void BatchDownloadImages (string[] urls, string[] filepaths)
	{
		// Passes the smaller of the two lengths, so 5 URLs with 3 paths download 3 images.
		_ObjC_TencentUnityAPI_BatchDownloadImage (urls, filepaths, urls.Length < filepaths.Length ? urls.Length : filepaths.Length);
	}

	/// Objective-C callbacks
	
	public override void Unity_GetLoginDataSuccess(string serializedData)
	{
		Debug.Log("[TencentSDK] GetLoginData Succeess");
		// Success and failure both forward the JSON. A failure answer without an openId turns into
		// flag "1000" in GetLoginDataCallBack.
		TencentManager.Instance.GetLoginDataCallBack(serializedData);
	}
	
	public override void Unity_GetLoginDataFailWithError(string serializedData)
	{
		Debug.Log("[TencentSDK] GetLoginData Fail(" + serializedData + ")");
		TencentManager.Instance.GetLoginDataCallBack(serializedData);
	}
	
	public override void Unity_LoginSuccess(string serializedLoginData)
	{
		Debug.Log("[TencentSDK] Login Succeess");
		// All login fields are null with flag "0", which sends HandleGetLoginData to fetch the
		// login data next.
		TencentManager.Instance.HandleGetLoginData(TencentManager.STATE_LOGIN, null, null, null, null, null, null, null, null, ((int)eFlag.eFlag_Succ).ToString());
	}

	public override void Unity_LoginFailWithError(string errorCode)
	{
		Debug.Log("[TencentSDK] Login Fail with ErrorCode(" + errorCode + ")");
		// The native error code is used as the flag, so it must be an integer string unless it is
		// "0".
		TencentManager.Instance.HandleGetLoginData(TencentManager.STATE_LOGIN, null, null, null, null, null, null, null, null, errorCode);
	}

	public override void Unity_ShareSuccess(string key)
	{
		Debug.Log("[TencentSDK] Share to Tencent Success");
	}
	
	public override void Unity_ShareFailWithError(string keyAndErrorCode)
	{
		Debug.Log("[TencentSDK] ERROR SEND MESSAGE TO QQ. (" + keyAndErrorCode + ")");
		// Passed as ShareFail's state.
		TencentManager.Instance.ShareFail (keyAndErrorCode);
	}

	public override void Unity_SendTLogMessage(string message)
	{
		TencentManager.Instance.SendTLogMessage (message);
	}
	
	public override void Unity_PurchaseSuccess()
	{
		Debug.Log("[TencentSDK] Payment Success");

		// TC_RemovePayment clears option and returns it, and storing the result back leaves option
		// holding the same pending purchase while the result is built.
		TencentManager.option = TencentManager.Instance.TC_RemovePayment();

		if(TencentManager.option != null)  {
			// The product must be in Shop.instance.productId; its index is used to read
			// tencentRegularID, so the two arrays must line up.
			int productIdIndex = Shop.instance.productId.ToList().IndexOf(TencentManager.option.productID);
			string tencentRegularID = Shop.instance.tencentRegularID[productIdIndex];

			TencentPurchase result = new TencentPurchase();
            // Drops the last three characters, parses the rest, divides by 10 and rounds halves
            // away from zero: "60000" gives 60 / 10 = 6, and "65000" gives 6.5, rounded to 7.
            result.amount = (int) Math.Round((decimal)Int32.Parse(tencentRegularID.Substring(0, tencentRegularID.Length - 3)) / 10, MidpointRounding.AwayFromZero);
            result.orderTime = TencentManager.option.payTime;
            result.productId = TencentManager.option.productID;
			result.userLevel = TencentManager.option.userLevel;
            result.loginTime = TencentManager.TC_OpenID;
            result.channelName = TencentManager.option.loginType;
			// Drops the pay code's last character: "ABC1" becomes "ABC".
			result.payCode = TencentManager.option.payCode.Substring(0, TencentManager.option.payCode.Length-1);
			Debug.Log("[TencentSDK] InvokePurchaseSuccessEvent on Unity_PurchaseSuccess(), amount = " + result.amount);
			TencentManager.InvokePurchaseSuccessEvent(result);
		}
	}
	
	public override void Unity_PurchaseFailWithError(string errorCode)
	{


		// Same take-and-store of the pending purchase as on success.
		TencentManager.option = TencentManager.Instance.TC_RemovePayment();

		Debug.Log("[TencentSDK] Payment Failed with error code: " + errorCode);
		// -1 is reported as a cancel in analytics but raised through the fail event. Other codes
		// (a network error, an expired token) raise the fail event with their code.
		if(errorCode.Equals("-1")) {
			#pragma warning disable 618
			Amplitude amp = Amplitude.instance;
			if (amp == null) Debug.Log ("Amplitude not here!");
			else
				amp.logEvent ("purchase_cancelled");
			#pragma warning restore 618

			TencentManager.InvokePurchaseFailEvent(-1);
		}  else if(errorCode.Equals("10003")) {
			// If there is an error, invoke the error callback
			#pragma warning disable 618
			Amplitude amp = Amplitude.instance;
			if (amp == null) Debug.Log ("Amplitude not here!");
			else
				amp.logEvent ("Not enough money");
			#pragma warning restore 618

        // Raises the fail event with 10003 and then calls StoreManager.OnFailurePopAdInit with
        // GetGold.
        TencentManager.InvokePurchaseFailEvent(Int32.Parse(errorCode));
			Debug.Log ("OnFailurePopAdInit from TencentPurchase");
			StoreManager.OnFailurePopAdInit (M4u.Purpose.GetGold);
		} else {
			// Any other code is parsed as an integer before the event is raised, so a non-numeric
			// code throws and raises nothing.
			TencentManager.InvokePurchaseFailEvent(Int32.Parse(errorCode));
		}
	}

	public override void Unity_DownloadImageCompleted(string filepath)
	{
		// notifies when download is completed
		TencentManager.Instance.DownloadImageCallback (filepath);
	}

	public override void Unity_WakeupWithError(string errorCode)
	{
		// Forwards the flag to TencentManager's wake-up callback.
		TencentManager.Instance.WakeUpNotifyCallBack(errorCode);
	}

}
