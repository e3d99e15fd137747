using UnityEngine;
using TOS;

public class BootLoader : MonoBehaviour {
    /// Ensures consistent targetFPS across all platforms
    public int debugTargetFPSForLowEnd;
    /// <summary>
    /// The Inspector values are copied into the static fields so other classes can read the frame
    /// targets without a BootLoader reference.
    /// </summary>
    public int debugTargetFPSForHighEnd;
    public int productionTargetFPS;
    public static int _debugTargetFPSForLowEnd;
    public static int _debugTargetFPSForHighEnd;
    public static int _productionTargetFPS;
    
    
	/// <summary>
	/// These static flags outlive scene loads and are never reset here, so they persist until the
	/// process restarts.
	/// </summary>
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
	}
	
	public void Start() {
	}
	
	private void RestoreFlow() {
	}
	
	private void AskRestore() {
	}
	
	private void NormalFlow() {
	}
	
	private void OnSuccessGetConfig() {
	}
	
	public void FixedUpdate() {
	}
}
