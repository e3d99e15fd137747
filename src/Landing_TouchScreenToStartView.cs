using UnityEngine;
using System.Collections.Generic;
using System;



/// <summary>
/// Landing screen; it also receives notifications through MH.IMNotificationObserver.
/// </summary>
public class Landing_TouchScreenToStartView : View, MH.IMNotificationObserver
{
	public static bool landingLoadComplete;
	/// <summary>
	/// Set either to the login path or to the register path, so a touch runs whichever one was last
	/// assigned.
	/// </summary>
	private System.Action startAction;			//	Touch behaviour to execute on touch - Different for login and register

	public TextContent copyRight_TC;
	public tk2dSprite logo_Sprite;

	public Button background_GO;

	public tk2dSlicedSprite littleDialog_Sprite;

	public Landing_TouchScreenToStartButton touchScreenToStartText_GO;

	public ParticleSystem[] particales_PSs;

	public TextContent loading_TC;
	public Renderer mask_Renderer;
	public Material mask_Material;

	public TextContent version_TC;

	/// <summary>
	/// The new keyword hides the base member of the same name; a call through a View reference
	/// reaches the base member instead.
	/// </summary>
	public new static System.Action onStandBy;

	private string versionText;
	
	/// <summary>
	/// Static and public, so the count lasts for the whole session and any code can change it.
	/// </summary>
	public static int _awakeTimes = 0;
	
	private DialogBuilder db;
	public tk2dSprite touchToStart_qq_Sprite;
	public tk2dSprite touchToStart_wechat_Sprite;
	public Button touchToStart_qq_Btn;
	public Button touchToStart_wechat_Btn;

	public Transform cardViewContainer_T;
	
	/// <summary>
	/// One static reference, so the static Start methods can only reach one live landing view.
	/// </summary>
	private static Landing_TouchScreenToStartView _instance = null;
	
	
	#region Delegates
	public void OnDisable()
	{
		TencentManager.TC_ResetLoginEvent();
	}

	
	#endregion
	
	public void Awake()
	{
		_instance = this;
		_awakeTimes++;
	}
	
	
	
	#region View
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		versionText = "v" + Core.Config.VERSION + "." + Core.Config.REVISION;
		version_TC.text = versionText;
		touchScreenToStartText_GO.gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Static entry point for callers with no reference to the view.
	/// </summary>
	public static void StartWithLoginUser( System.Action onComplete )
	{
		_instance._StartWithLoginUser(onComplete);
	}
	
	
	public static void StartWithRegister( System.Action onComplete )
	{
		_instance._StartWithRegister(onComplete);
	}
		
	private void _StartWithLoginUser( System.Action onComplete )
	{
		_EnableTouchToStart(onComplete, true);
	}

	private void _StartWithRegister( System.Action onComplete )
	{
		_EnableTouchToStart(onComplete, false);
	}

	private void DoIfWechatNotAvailable()
	{
		touchToStart_wechat_Btn.gameObject.SetActive(false);
	}

	/// <summary>
	/// The isLogin flag picks the login or register variant of the prompt.
	/// </summary>
	private void _EnableTouchToStart(System.Action touchAction, bool isLogin)
	{
		startAction = touchAction;
		touchScreenToStartText_GO.gameObject.SetActive(true);
		touchScreenToStartText_GO.StartAnimation(0f);
		touchToStart_qq_Btn.gameObject.SetActive(!isLogin);
		touchToStart_wechat_Btn.gameObject.SetActive(!isLogin);
		background_GO.onClick = button => touchToStartClicked(startAction);
	}

	private void _EnableTouchToStart( System.Action touchAction )
	{
		
	}

	private void touchToStartClicked(System.Action touchAction)
	{
		background_GO.onClick = null;
		touchScreenToStartText_GO.StopAnimation();
		// The tutorial, with its owl, goes on from the step kept on the device (the first at a
		// first start) until its steps are over.
		if (!TutorialController.tutorialMode && TutorialController.currentStepIndex < (int)TutorialController.Step.PHASE_OVER)
		{
			TutorialController.Init();
			Owl.CreateOnce();
		}
		if (touchAction != null)
			touchAction();
	}

	#region Custom Event

	public override void OnEnterDidFinish()
	{
		SetupSocial();
		if (onStandBy != null)
			onStandBy();
	}

	public override void BackPressed()
	{
		
	}


	#endregion
	#endregion

	#region MNotificationObserver
	public void HandleNotification( MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
	{
		
	}
	#endregion


	// Check to see if we can register with SHIELD, otherwise we're logging in.
	void SetupSocial()
	{
		TencentManager.TC_LoginSuccessEvent += (type, param) => SocialAuthSuccess(type.ToString(), param);
		TencentManager.TC_LoginFailEvent += (state, errorCode) => {
			SocialAuthFailed();
			// 2000: WeChat is not installed.
			if (errorCode == 2000)
				DoIfWechatNotAvailable();
		};
		touchToStart_qq_Btn.onClick = button => TencentManager.Instance.TC_Login(TencentManager.TC_LoginType.QQ, TencentManager.STATE_LOGIN);
		touchToStart_wechat_Btn.onClick = button => TencentManager.Instance.TC_Login(TencentManager.TC_LoginType.WeChat, TencentManager.STATE_LOGIN);

		if (AccountManager.GetSocialType() != "")
			StartWithLoginUser(ProceedPatcherAndLoginExistingAccount);
		else
			StartWithRegister(Registration);
	}


	// A new player signs in with QQ (or with the QQ/WeChat buttons beside).
	private void Registration()
	{
		TencentManager.Instance.TC_Login(TencentManager.TC_LoginType.QQ, TencentManager.STATE_LOGIN);
	}

	
	// Signed in: the game's server loads the player, whose account the device keeps; then the
	// main city.
	private void SocialAuthSuccess(String method, Dictionary<String, String> param)
	{
		ServerCom.Login(method, param, user => {
			AccountManager.SaveAccount(user.uid, method, param["openId"]);
			SPConfigManager.LoadConfig();
			// The day's first sign-in claims the calendar's day: the daily message shows the
			// calendar, which stays over the world map.
			ViewController.SwitchView(ViewIndex.WORLDMAP_WORLD_MAP, () => ServerCom.ClaimSevenDays(days =>
				Core.ShowDailyMessage(() => {
					Calendar_Prefab.Show();
					ViewController.Back();
				})));
		}, error => SocialAuthFailed());
	}

	
	private void SocialAuthFailed()
	{
		StartWithRegister(Registration);
	}
	
	
	// Runs the patcher first (when patching is on); done or failed, the saved account signs in.
	private void ProceedPatcherAndLoginExistingAccount()
	{
		if (Core.Config.enablePatch)
			ResourcesManager.PatchManager.Start(LoginExistingAccount);
		else
			LoginExistingAccount();
	}


	// Signs the saved account in again: the email account through AccountManager, QQ or WeChat
	// through the platform.
	private void LoginExistingAccount()
	{
		string socialType = AccountManager.GetSocialType();
		if (socialType == AccountManager.EMAIL_SOCIAL_TYPE)
			AccountManager.LoginEmailAccount(SocialAuthSuccess, SocialAuthFailed);
		else
			TencentManager.Instance.TC_Login((TencentManager.TC_LoginType)Enum.Parse(typeof(TencentManager.TC_LoginType), socialType), TencentManager.STATE_LOGIN);
	}
} // End Class
