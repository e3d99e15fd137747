using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using static ResourcesManager.BundleManager;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

namespace ResourcesManager
{
public partial class PatchManager : MonoBehaviour {
	
	public static Action onFinish;
	public static event Action onBegin;
	public static event Action<int,int,string> onProgressUpdate;
	public static event Action onComplete;
	public static event Action<BundleDownloader.Error, URLRequest> onError;
	public static event Action<Action> onInsufficientDiskSpace;
	public static event Action onFailed;
	public static event Action<Mode,Status> onStateChanged;
	
	public static Status status { private set { _status = value; onStateChanged.fire(_mode, _status); } get { return _status; } }
	private static Status _status;
	public static Mode mode { set { _mode = value;
#if DEBUG
		Debug.LogFormat("Mode Switching To: {0} on thread {1}",_mode.ToString(),System.Threading.Thread.CurrentThread.ManagedThreadId);
#endif
		onStateChanged.fire(_mode, _status); } }
	private static Mode _mode;
	
	private static readonly int GetInfoTimeout;

	private static int startTime;
	private static int endTime;

	private static Dictionary<string, string> serverFilesInfo;
	private static Dictionary<string, string> pendingUpdates;
	private static Dictionary<string, string> downloadedUpdates;

	private static PatchManager _instance = null;
	
	private void Downloaded(string param)
	{
#if DEBUG
		Debug.LogFormat("[PatchManager - Callback] file {0} downloaded.",param);
#endif
	}

	private void Failed(string name)
	{
#if DEBUG
		Debug.LogFormat("[PatchManager - Callback] download file {0} failed.",name);
#endif
	}
	
	#region Binding
	[DllImport("__Internal")]
	public static extern void _ObjC_Patcher_Download(string hostUrl, string name, string hash);

	[DllImport("__Internal")]
	public static extern void _ObjC_Patcher_Process_Queue();
	
	[DllImport("__Internal")]
	public static extern void _ObjC_Patcher_setIsLowEndDevice(bool isLowEndDevice);
	
	[DllImport("__Internal")]
	public static extern void _ObjC_Patcher_setIsWiFi(bool isWiFi);
	
	[DllImport("__Internal")]
	public static extern void _ObjC_Patcher_setIsBackgroundDownload(bool bgDownload);
	#endregion

	#region Start

	public static void Start(System.Action onDone)
	{
		if(PatchManager.status != PatchManager.Status.IDLE)
		{
			return;		// already started
		}

		// override the use of onFinish
		onFinish = onDone;

		onBegin.fireInMainThread();
		_GetServerFilesInfo((json)=>{
			Loom.RunAsync(()=>{
				serverFilesInfo = new Dictionary<string, string>();
				var items = JSON.Parse<PatchJSON>(json).items;
				pendingUpdates = new Dictionary<string, string>();
				downloadedUpdates = new Dictionary<string, string> ();
				List<BundleInfo> assetBundleInfos = BundleInfoManager.instance.ToList();
			
				foreach (var it in items) {
					serverFilesInfo.Add(it.name, it.hash);
					BundleInfo assetBundleInfo = BundleInfoManager.instance.Get(it.name);
					if (assetBundleInfo == null || assetBundleInfo.Hash != it.hash)
						pendingUpdates.Add(it.name, it.hash);
				}

				if(pendingUpdates.Count == 0) {
					_Done();
				} else {
					_Progressing(null, 0, 0);	// make the patcher progress popup come up when it's normal mode
					_ProcessDownloadQueue();
				}
			});
		});
	}
	
	public static void Abort()
	{
		NativeBundleDownloader.Cancel();
		
		if(pendingUpdates != null)
			pendingUpdates.Clear();
	}

	#endregion
	
	#region Mode & Status relay func
	public static void SwitchMode(Mode newMode)
	{
		mode = newMode;
	}
	
	public static void SwitchStatus(Status newStatus)
	{
		status = newStatus;
	}
	
	public static void Reset() {
		status = Status.IDLE;
		mode = Mode.NONE;
	}
	
	public static void ResetEvents() {
		onBegin = null;
		onProgressUpdate = null;
		onComplete = null;
		onError = null;
		onInsufficientDiskSpace = null;
		onFailed = null;
		onStateChanged = null;
	}
	
	#endregion

	#region want_to_break_you... no, that sounds too aggressive
	
	private static void _Begin(){ onBegin.fireInMainThread(); }
	
	private static void _Progressing(string name, int downloaded, int total) {
		onProgressUpdate.fireInMainThread(downloaded,total,name);
	}
	
	private static void _InsufficientDiskSpace() {
		status = Status.BEGIN;
		onInsufficientDiskSpace.fireInMainThread(()=>{
			new Thread(() => {
				_ProcessDownloadQueue();
			}).Start();
		});
	}
	
	private static void _Downloaded(string name, string hash)
	{
		if(pendingUpdates.ContainsKey(name))
		{
			// remove the pending file
			downloadedUpdates.Add(name, hash);
			pendingUpdates.Remove(name);
		}
		
		List<BundleInfo> bundleInfos = BundleInfoManager.instance.ToList();
		int bundlesCount = bundleInfos.Count;
		for (int i = 0; i < bundlesCount; ++i) {
			BundleInfo bundleInfo = bundleInfos[i];
			if (downloadedUpdates.ContainsKey(bundleInfo.Name))
				downloadedUpdates.Remove(bundleInfo.Name);
			else if (!serverFilesInfo.ContainsKey(bundleInfo.Name) && PendingUpdateCache.Instance.Get(bundleInfo.Name) == null)
				BundleInfoManager.instance.Remove(bundleInfo.Name);
		}
		foreach (var it in serverFilesInfo)
			if(!pendingUpdates.ContainsKey(it.Key))
				BundleInfoManager.instance.Add(new BundleInfo(it.Key, it.Value));
		Resources.Add(name, "remote");	// mark this as a remote file
		if ((serverFilesInfo.Count - bundlesCount) / 2.0f < downloadedUpdates.Count)
			BundleInfoManager.instance.Save();
		
		if(pendingUpdates.Count == 0)
		{
			_Done();
		}
		else
		{
			// send ready signals for each pending updates
			Debug.LogFormat("pendingCount {0}",pendingUpdates.Count);
			
			foreach(KeyValuePair<string, string> kvp in pendingUpdates)
				Debug.LogFormat("pendingUpdates {0} {1}", kvp.Key, kvp.Value);
			_ProcessDownloadQueue();
		}
	}
	
	private static void _Done() {
		// write to DLC record
		var infos = BundleInfoManager.instance.ToList();
		foreach(var item in infos)
		{
			Debug.Log("DLC_Record " + item.Name + " " + item.Hash);
		}
		BundleInfoManager.instance.Save();
		status = Status.DONE;
		_End();
		onComplete.fireInMainThread();
		onFinish.fireInMainThread();
	}
	
	private static void _Failed(URLRequest request = null) {
		_CleanUp();
		status = Status.FAILED; _End();
		onError.fireInMainThread(BundleDownloader.Error.LIST_NOT_AVAILABLE, request);
		onFailed.fireInMainThread();
		onFinish.fireInMainThread();
	}
	
	private static void _End() {
		serverFilesInfo = null;
		
		Resources.SaveCache();
		Reset();
	}
	
	private static void _CleanUp() {
		if(pendingUpdates != null)
		{
			foreach(KeyValuePair<string, string> kvp in pendingUpdates)
			{
				downloadedUpdates.Add(kvp.Key, kvp.Value);
			}
			pendingUpdates = null;
		}
	}

	private static void _GetServerFilesInfo(System.Action<string> onComplete)
	{
		Loom.RunAsync(() => {
			endTime = -1;
			managedDownloader.HttpDownload(
				Resources.latest_patch_host_url + Resources.latest_patch + ".json", 
				Application.persistentDataPath + "/" + Resources.latest_patch + ".json",
				(error, crashRequest, text) => {
					#if UNITY_EDITOR
					Debug.LogFormat("[PatchManager | _GetServerFilesInfo] error - {0}", error);
					#endif

					if (error == BundleDownloader.Error.USER_CANCELLED)
					{
						_CleanUp();
						status = Status.FAILED;
						_End();
						onError.fireInMainThread(BundleDownloader.Error.USER_CANCELLED, crashRequest);
					}
					else if (error != BundleDownloader.Error.NONE)
					{
						_Failed(crashRequest);
					}
					else
					{
						onComplete.fireInMainThread(text);						
					}
				});
		});
	}
	
	private static void _ProcessDownloadQueue() {
		bool is_wifi = NetworkReachability.NotReachable != Application.internetReachability ? Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork : true;
		#if UNITY_EDITOR
		is_wifi = true;
		#endif
		// ios pre-processing
		#if UNITY_IPHONE

		URLCache.ClearFileSystemCache();
		
		// setup paremeter for download
	#if UNITY_EDITOR
		Debug.Log("=== PatchManager: using ios download ===");
	#endif
		_ObjC_Patcher_setIsWiFi(is_wifi);
		_ObjC_Patcher_setIsBackgroundDownload(false);	// default is false, PatchManager itself didn't have background download
	#else
	#if UNITY_EDITOR
		Debug.Log("=== PatchManager: using ng native download ===");
	#endif
	NativeBundleDownloader.Cancel();
	#endif
		
		
		// go through all the files needed to be downloaded and send the request out
		foreach(KeyValuePair<string, string> kvp in new List<KeyValuePair<string, string>>(pendingUpdates))
		{
			// CRITICAL: got to use local var here, as the closure is sent away to native class for later callback. If the iterator is not localize, things will be reassigned (i.e. problems) somewhere else
			string name = kvp.Key;
			string hash = kvp.Value;
			if (pendingUpdates == null || !pendingUpdates.ContainsKey(name))
				continue;	// downloaded meanwhile by the queue _Downloaded went on with, or the patch failed
			
			if (name == "on-demand tutorial") {
				_Downloaded(name, hash);
				continue;
			}

			string url = Resources.latest_patch_host_url + name;

#if UNITY_EDITOR
			Debug.Log("c datetime=" + string.Format("{0: yyyy-MM-dd HH-mm-ss-fff}", DateTime.Now) + ", file=" + name + ", status=start");
#endif
			managedDownloader.HttpDownload(
				url, 
				Application.persistentDataPath +"/"+ name,
				(error, crashRequest, text) => {
				#if UNITY_EDITOR
					Debug.LogFormat("download {0} {1} {2}", name, error.ToString(), crashRequest);
				#endif
					if (error == BundleDownloader.Error.USER_CANCELLED) {
						Debug.LogWarning("[LoadBundle] - [USER_CANCELED]");
						_Failed(crashRequest);
					} else if (error != BundleDownloader.Error.NONE) {
						Debug.LogWarning("[LoadBundle] - [DOWNLOAD_ERROR]");
						_Failed(crashRequest);
					} else {
						_Progressing(cutName(name), Resources.getDownloadCount() + 1, pendingUpdates.Count);

						bool hashPassed = HashUtils.haveSameMd5ByExpected(Application.persistentDataPath + "/" + name, hash);

						if(hashPassed)
						{	
							Profiler.BeginSample("_Downloaded");
							_Downloaded(name, hash);
							#if UNITY_EDITOR
							Debug.Log("c datetime=" + string.Format("{0: yyyy-MM-dd HH-mm-ss-fff}", DateTime.Now) + ", file=" + name + ", status=success");
							#endif
							Profiler.EndSample();
						}
						else
						{
							#if UNITY_EDITOR || DEBUG
							Debug.LogError("c datetime=" + string.Format("{0: yyyy-MM-dd HH-mm-ss-fff}", DateTime.Now) + ", file=" + name + ", status=HASH_ERRORx");
							Debug.Log("[LoadBundle] - [HASH_ERROR]");
							#endif
							_Failed(crashRequest);	// hash error
						}
					}
				});
		}
	}
	
	#endregion
	
	public class PatchJSON {
		public class PatchItem {
	        public string name;
	        public string hash;
		}

		public PatchItem[] items;
	}

	public enum Error
	{
		LIST_NOT_AVAILABLE,
		DOWNLOAD_ERROR,
		HASH_ERROR,
		USER_CANCELED,
		DISK_FULL,
		UNKNOWN
	}
	
	public enum Mode
	{
		NONE, NORMAL, SLIENT
	}
	
	public enum Status
	{
		IDLE, BEGIN, WAITING, PROGRESSING, FAILED, DONE
	}
}
}
