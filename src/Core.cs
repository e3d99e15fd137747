using UnityEngine;
using System.Collections;
using TOS;
using System.Collections.Generic;
using P31;
using UnityEngine.SceneManagement;

public partial class Core : MonoBehaviour {
	#region Config
	// Entry level configurations, will not be stored in Gamedata
	public class Config {
		// Save frequency, generate a memfile every x seconds.
		public const int saveFrequency = 15;
		
		
		public static bool byBassEvolveChecking = false;
		public static bool bindAccountByLocalKey = true;
		public static string EditorLocale = "";
		public static bool enableFacebookConnect = false;
		public static bool enableTwitterConnect = false;
		public static bool enableWeiboConnect = false;
		public static bool enableEmailConnect = true;
		public static bool enableFeedPublishing = true;
		public static bool disableLogoutButton = false;
		public static bool disablePurchaseButton = false;
		public static string disableLogoutButtonVersion = "";
		public static string disablePurchaseButtonVersion = "";
		
		public static float heartBeatInterval = 60f;
		public static int rankingListRefreshTimeInMinute = 0;
		public static int friendListRefreshTimeInMinute = 1;
		
		// cache time for IM Icon
		public static float imIconCacheExpiry = 3600f * 24f * 7f; // default set to 1 week
		
		// for payment
		public static bool isTestingPayment = false;
		
		public static readonly bool enableGameCenter = true;
		public static readonly bool enablePatch = true;
		public static bool enablePlayerDebug = true;
		
		public static string registerName = "https://forum.studio.example/discussion/1104/個人資料修改-用戶名登記處理流程";
		public static string changeName = "https://forum.studio.example/discussion/1105/個人資料修改-用戶名更改處理流程";
		public static string searchID = "https://forum.studio.example/discussion/1114/個人資料修改-搜尋id處理流程";
		
		public static string API_Base_URL = "";
		public static string helpdeskUrl = "";
		public static string websiteUrl = "";
		
		public static string communityUrl = "";
		
		public static string heartbeatUrl = "http://localhost/heartbeat";
		public static string heartbeatWXUrl = "http://localhost/wx/heartbeat";
		public static string heartbeatQQUrl = "http://localhost/qq/heartbeat";

		public static string weChatServerUrl = "";
		public static string qqServerUrl = "";
		
		public static int askNotificationPermissionAfterStage = 6;
		public static int showOwlOnSpecialZoneIfUnderLevel = 10;
		public static int MAX_INVENTORY_CAPACITY = 500;
		public static int MAX_FRIEND_CAPACITY = 150;
		public static int MAX_USER_LEVEL = 2000;
		public static int CARD_IS_NEW_PERIOD = 168;//In hr
		public static int UPGRADE_CARDBOUNS_COST = 1;
		public static int MAX_CARD_BONUS = 100;
		public static int MAX_TIPS_INDEX = 20;
		public static int MIN_AVAILABLE_DISK_SPACE = 500; //in MB
		public static float UPGRADE_BONUS_SAME_TYPE = 1.2f;
		public static float UPGRADE_BONUS_SAME_GROUP = 1;
		
		public static int MIN_EMAIL_PASSWORD_LENGTH = 6;
		
		public static int MIN_RARE_WARNING = 2;//if the diamond is below 2
		public static int WEBVIEW_CLOSE_BUTTON_DELAY = 3;
		
		private static string _AdMob_PublisherId = "";
		public static string AdMob_PublisherId {
			set {
				if (_AdMob_PublisherId != value) {
					_AdMob_PublisherId = value;
#if UNITY_ANDROID && !UNITY_EDITOR
					AdMobPlugin.AdMobBaseInterface.Create (value);
					AdMobPlugin.AdMobBaseInterface.ClearAdMobCallBack ();
					AdMobPlugin.AdMobBaseInterface.Instance.SetAdMobCallBackDelegation (NativeAndroidGameVersion.admobActivityHandler);
					AdMobPlugin.AdMobBaseInterface.Instance.SetDefaultRewardVideoAd ();
#elif UNITY_IPHONE && !UNITY_EDITOR
					AdMobPlugin.AdMobBaseInterface.Create (value);
					AdMobPlugin.AdMobBaseInterface.ClearAdMobCallBack ();
					AdMobPlugin.AdMobBaseInterface.Instance.SetAdMobCallBackDelegation (NativeiOSGameVersion.admobActivityHandler);
					AdMobPlugin.AdMobBaseInterface.Instance.SetDefaultRewardVideoAd ();
#endif
				}
			}
		}
		
		public static float nameLength = 10;
		
		public static string Patch_Server_URL = "";
		public static string API_Config_Base_URL = "";
		
		public static bool enableAutoWin = false;
		public static bool enableDebugConsle = true;
		public static readonly bool byBassEditorLog = false;
		public static readonly bool enableTutorialMode = false;
		public static readonly bool enableRestoreGamePlay = false;
		
		public static string defaultLocale = "en";
		public static string Application_Name = "MangaHero";
		public static string privacyUrl = "http://www.studio.example/privacy/index.html";
		public static string helpdeskMail = "support@publisher.example";
		
		public static string FB_AppId = "";
		
		// Twitter setting
		public static string TW_ConsumerKey = "";
		public static string TW_ConsumerSecret = "";
		
		// Weibo setting
		public static string WB_AppId = "";
		public static string WB_AppSecret = "";
				
		//Ads Management
		public static string Google_ConversionId = "";
		public static string Google_ConversionLabel = "";
		public static string Google_ConversionId_Old = "";
		public static string Google_ConversionLabel_Old = "";
		public static string InMobi_AppId = "";
		
		public static string Tapjoy_AppId = "";
		public static string Tapjoy_Secret = "";
		
		public static string GameCenter_Sufffix = "_v";
		
		//DO NOT CHANGE THE ORDER OF ANY SEQUENCE ABOVE.
		public static int REVISION = 0;
		public static double VERSION = 0;
		public static int HASH_VERSION = 0;
		public static int TUTORIAL_VERSION = 0;
		public static string GA_trackingCode{
			set{
				if ( GoogleAnalyticsV3.getInstance ().getTracker () == null) {
					// set up the GA tracker
					GoogleAnalyticsV3.getInstance().setDefaultTracker( value );
				}
					
			}
		}
		
		public static string GA_domain{
			set{
				if ( GoogleAnalyticsV3.getInstance ().getTracker () != null) {
					GoogleAnalyticsV3.getInstance ().setDomainNameForLocalTracker (value);
				}
			}
		}
		
		public static string NAME_SPACE = "";
		
		public static int WIDGET_MINIMUN_VERSION = 1;
		
		public static class COLOR {
			public static Color VALUE_POSITIVE_GREEN = new Color (0, 170f / 255f, 12f / 255f);
			public static Color VALUE_NEGATIVE_RED = new Color (189f / 255f, 0, 0);
			public static Color MAGENTA = new Color (213f / 255f, 30f / 255f, 136f / 255f);
		}
		
		public static class AnimDuration {
			public const float INSTANT = 0.05f;
			public const float INTERVAL = 0.025f;
			public const float OBJECT_IN = 0.2f;
			public const float OBJECT_OUT = 0.2f;
			public const float VIEW_IN = 0.2f;
			public const float VIEW_OUT = 0.2f;
			public const float DATA_UPDATE = 0.4f;
			public const float AUDIO_FADE = 1f;
			public const float SWITCH_VIEW_DELAY = 0.075f;
			public const float FADE = 0.25f;
		}

		public static class SceneName {
			public const string BOOTLOADER = "BootLoader";
			public const string CORE = "CoreScene";
			public const string GAMEPLAY_SCENE = "GamePlay";
		}
	}
	#endregion
	
	#region Properties
	public TextAsset loadingHtml;
	
	public static bool coreLoadComplete;
	public static bool skipGamePlay;
	
	private void _AutoRechargeStaminia() {
		bool isDependency;
		int costMolecule;
		int limit;
		int resourceId;
		float resourceRechargeTime;
		float resourceRechargeCountdown;
		
		resourceId = (int)Resource.STAMINA;
		resourceRechargeTime = GameDynamicData.data.userInfo.staminaRechargeTime;
		resourceRechargeCountdown = GameDynamicData.data.userInfo.staminaRechargeCountdown;
		
		BudgetAccountingTable.GetResourceInfo((Resource)resourceId, 1, out isDependency, out costMolecule, out limit);
		
		float spanToTime = (resourceRechargeTime + resourceRechargeCountdown * Game.time) - Game.timeInSeconds;
		
		int rechargeAmount = GetRechargableAmount(costMolecule, spanToTime, limit, resourceId);
		float remain = spanToTime - ((int)(spanToTime / costMolecule))*costMolecule;
		
		if(rechargeAmount > 0) {
			Autoplay.Recharge((Resource)resourceId, rechargeAmount);
			GameDynamicData.data.userInfo.staminaRechargeTime = Game.timeInSeconds;
			resourceRechargeCountdown = 0;
		}
		
		if(GameDynamicData.data.userInfo.StaminaIsFull()) {
			GameDynamicData.data.userInfo.staminaRechargeTime = Game.timeInSeconds;
			resourceRechargeCountdown = 0;
		}
		
		GameDynamicData.data.userInfo.staminaRechargeCountdown = resourceRechargeCountdown;
	}
	
	public static bool isReady {
		set {
			if (value) GetUIRootGO();
		}
	}
	
	public static void DelayAction(float delay,System.Action onComplete){
		instance.StartCoroutine(Delay(delay,onComplete));
	}
	
	public int debugTargetFPS;
	public int productionTargetFPS;
	
	public int _viewPoolSize = 3;

	public ViewController viewController;
	// imported from LayerMain
	public PresetAnimation presetAnimation;
	
	private static Core _instance;
	
	private static bool _isReady = false;
	
	public MenuLayer menulayer;

	#endregion
	
	public GlobalPrefab importGlobalPrefab;
	
	public static bool gamePlayDataReady = false;
	
	public Game.RuntimeData runtimeData;
	
	private void Awake() {
		_instance = this;
		DontDestroyOnLoad(gameObject);
		coreLoadComplete = true;
		BootLoader.coreLoaded = true;
	}
	
	void Start() {
		Camera.main.clearFlags = CameraClearFlags.SolidColor;
		OutputScaler.Instance.Align ();
		
		Game.SelectCardFilter cardFilter = new Game.SelectCardFilter ();
		cardFilter.SortBy = Game.SortBy.Level;

		Application.targetFrameRate = productionTargetFPS;		

		gameObject.AddComponent<MainController>();
		gameObject.AddComponent<CutsceneAnimationController>();
		gameObject.AddComponent<StateManager>();
		gameObject.AddComponent<AudioController>();
	}
	
	void Update() {
		_AutoRechargeStaminia();
	}
	
	public static void Restart(){
	}
	
	void OnApplicationPause(bool pause){
	}
	
	#region Entering game callback
	public static void GamePlayEnter(){
		instance.StartCoroutine (PreGamePlay(instance._GamePlayEnter));
		gamePlayDataReady = false;
		
		instance.StartCoroutine(instance._WaitGamePlayReady());
	}
	
	private IEnumerator _WaitGamePlayReady(){
		while(!gamePlayDataReady){
			yield return null;
		}
		
		SceneManager.LoadScene(Config.SceneName.GAMEPLAY_SCENE);
	}
	
	private void _GamePlayEnter(){
		ViewController.SwitchView(ViewIndex.POPEYE_INDEX, _GamePlayEnterUIUpdated);
	}
	
	private void _GamePlayEnterUIUpdated(){
		
		MonsterTable.Monster storyMonster;
	
		if (GameDynamicData.data.userInfo.currDungeon == 3 ||
			GameDynamicData.data.userInfo.currDungeon == 6 ||
			GameDynamicData.data.userInfo.currDungeon == 10) {
				
			storyMonster = Story.GetStoryMonster(GameDynamicData.data.userInfo.currDungeon, 25);
		}
		else {
			storyMonster = Story.GetStoryMonster(GameDynamicData.data.userInfo.currDungeon, 8);
		}
		
		var monster = new Monster(storyMonster);
		ShowStory(monster.monsterId, storyMonster);
		
		HighHudDataRefresher.SetActive(false);
		
		
		AudioController.StopPlaylist();
		AudioController.StopAll("BGM", true);
		AudioController.Stop("SE_RECRUIT");
		AudioController.setVolume("BGM", 0);
		AudioController.setVolume("SE", 0);
		AudioController.setVolume("SE_RECRUIT", 0);
		
		
		GameDynamicData.data.userInfo.deadline = 120;

		gamePlayDataReady = true;
	}
	#endregion
	
	#region Victory/Defeat 
	public static void GamePlayVictory() {
		DungeonBattleModel.instance.battle.phase = DungeonBattle.Phase.WIN;
		ServerCom.BattleWin(GameDynamicData.data.userInfo.currDungeon, ATDGeneralSingletonMB<GameControllerWorld>.Instance.findOfferModeMB.coins, RewardReceiver.StageClear, error => {
			Debug.LogError(error);
			instance._GamePlayExit();
		});
	}
	
	public static void GamePlayDefeat() {
		DungeonBattleModel.instance.battle.phase = DungeonBattle.Phase.LOSE;
		instance._GamePlayExit();
	}
	#endregion
	
	#region View Call Methods
	public static void ShowAnnouncemnetAndMessage( System.Action onComplete = null, bool triggerByPreferenceView = false ) {
		ShowLuckyDrawMessage( () => {
			ShowMessageFromStory( () => {
				ShowPersonalMessage( () => {
					if (onComplete != null)
						onComplete();
				}, triggerByPreferenceView );
			});
		});
	}
	
	public static void ShowPersonalMessage(System.Action onComplete, bool triggerByPreferenceView) {
		ViewController.SwitchView(ViewIndex.PERSONAL_MESSAGE, onComplete);
	}
	
	public static void ShowFullScreenAdsIfAvailable(System.Action onComplete, bool triggerByPreferenceView = false) {
		onComplete();
	}
	
	public static void ShowDailyMessage( System.Action onComplete ) {
		ViewController.SwitchView(ViewIndex.DAILY_MESSAGE, onComplete);
	}
	
	public static void ShowLuckyDrawAndStageMessage(System.Action onComplete) {
		ViewController.SwitchView(ViewIndex.NIGHT_MESSAGE, onComplete);
	}
	
	public static void ShowLuckyDrawMessage(System.Action onComplete) {
		ViewController.SwitchView(ViewIndex.LUCKY_DRAW, onComplete);
	}
	
	public static void ShowStageMessage(System.Action onComplete) {
		ViewController.SwitchView(ViewIndex.STAGE_MESSAGE, onComplete);
	}
	
	public static void ShowFriendRequest( System.Action onComplete ) {
		ViewController.SwitchView(ViewIndex.FRIEND_REQUEST, onComplete);
	}
	
	public static void ShowReward( System.Action onComplete ) {
		ViewController.SwitchView(ViewIndex.REWARD, onComplete);
	}
	
	#endregion
	
	private void WaitForRemoteNotification() {
	}
	
	private void StopWaitingForRemoteNotification() {
	}
}
