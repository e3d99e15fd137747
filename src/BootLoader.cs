/*
 * Boots the game. Awake copies the inspector frame rates into statics, exposes this object's
 * camera and keeps the object alive across scene loads. Start prepares the persistent data
 * directory, applies the production frame rate and asks the game server for its config. The config
 * callback fills the Core.Config URLs and tcMinVersion, starts a DLC update check and loads the
 * Core scene. Once Core's Awake sets coreLoaded, FixedUpdate takes over.
 */
using UnityEngine;
using TOS;
using UnityEngine.SceneManagement;

public class BootLoader : MonoBehaviour {
    /// Ensures consistent targetFPS across all platforms
    public int debugTargetFPSForLowEnd;
    public int debugTargetFPSForHighEnd;
    public int productionTargetFPS;
    /// <summary>
    /// Static copies are written in Awake, so code without a reference to this object can read the
    /// inspector values.
    /// </summary>
    public static int _debugTargetFPSForLowEnd;
    public static int _debugTargetFPSForHighEnd;
    public static int _productionTargetFPS;
    
    
	public static bool missionCompleted = false;
	public static bool waitStandyBy = false;
	public static bool coreLoaded = false;
	public static bool landingLoaded = false;
	public static bool gameEntered = false;
	public static bool gaveUpRestore = false;
	
	public static float tcMinVersion = 2.0f;
	
	private static int _startTime = 0;
	
	public GameObject tempDialog_GO;
	
	public static int startTime{
		set{
			_startTime = value;
		}
	}
	
	public GameObject MHLogoPrefab;
	
	public static Camera bootCam = null;

	public void Awake() {
		_debugTargetFPSForLowEnd = debugTargetFPSForLowEnd;
		_debugTargetFPSForHighEnd = debugTargetFPSForHighEnd;
		_productionTargetFPS = productionTargetFPS;
		bootCam = GetComponent<Camera>();
		startTime = (int)Time.realtimeSinceStartup;
		// The object has to survive the Core and landing scene loads, because FixedUpdate keeps
		// polling the boot flags after them.
		DontDestroyOnLoad(gameObject);
	}
	
	public void Start() {
		ApplicationStart.Fire();
		Application.targetFrameRate = _productionTargetFPS;
		NormalFlow();
	}
	
	private void RestoreFlow() {
	}
	
	private void AskRestore() {
	}
	
	private void NormalFlow() {
		// Set before the request so FixedUpdate can't mark the boot complete until the landing's
		// stand-by callback clears it again.
		waitStandyBy = true;
		GameServer.GetConfig(Core.Config.API_Config_Base_URL, config => {
			Core.Config.API_Base_URL = (string)config["API_Base_URL"];
			Core.Config.Patch_Server_URL = (string)config["Patch_Server_URL"];
			Core.Config.helpdeskUrl = (string)config["helpdeskUrl"];
			tcMinVersion = (float)config["tcMinVersion"];
			OnSuccessGetConfig();
		});
	}
	
	private void OnSuccessGetConfig() {
		ResourcesManager.DLCManager.CheckForUpdates();
		SceneManager.LoadScene(Core.Config.SceneName.CORE);
	}
	
	/// Waits for the Core, brings up the company landing that leads to the landing, and ends the
	/// boot once the landing stands by.
	public void FixedUpdate() {
		if (missionCompleted || !coreLoaded)
			return;
		if (!landingLoaded) {
			landingLoaded = true;
			// The handler is registered before LoadScene, so it is already in place whenever the
			// landing view reports stand-by.
			Landing_TouchScreenToStartView.onStandBy = () => waitStandyBy = false;
			SceneManager.LoadScene("CompanyLanding");
			return;
		}
		if (!waitStandyBy)
			missionCompleted = true;
	}
}
