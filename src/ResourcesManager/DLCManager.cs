using UnityEngine;
using System.Collections.Generic;

namespace ResourcesManager {
	public class DLCManager : MonoBehaviour {
		
		#region private static
		private static DLCManager _instance = null;
		/// <summary>
		/// Static, so queued updates are shared across DLCManager instances and outlive any one of
		/// them.
		/// </summary>
		private static Dictionary<string, string> pendingUpdates = new Dictionary<string, string>();
		#endregion
		private float updateInterval = 10f;
		
		private bool isDownloading = false;
		
		/// <summary>
		/// Unity may call a MonoBehaviour constructor more than once and off the main thread, so no
		/// Unity API should be used in it.
		/// </summary>
		public DLCManager() {
		}
		
		// Call this method once at start up
		// Queues the bundles of the patch list that are not held with the listed hash; the running
		// instance downloads them every updateInterval seconds.
		public static void CheckForUpdates() {
			BundleManager.Init();
			if (_instance == null) {
				_instance = new GameObject("DLCManager").AddComponent<DLCManager>();
				_instance.InvokeRepeating("ProcessDownloadQueue", _instance.updateInterval, _instance.updateInterval);
				_instance.Standby();
			}
			managedDownloader.HttpDownload(
				Resources.latest_patch_host_url + Resources.latest_patch + ".json",
				Application.persistentDataPath + "/" + Resources.latest_patch + ".json",
				(error, request, text) => {
					if (error != BundleManager.BundleDownloader.Error.NONE)
						return;
					foreach (var it in JSON.Parse<PatchManager.PatchJSON>(text).items) {
						BundleInfo info = BundleInfoManager.instance.Get(it.name);
						if (info == null || info.Hash != it.hash)
							pendingUpdates[it.name] = it.hash;
					}
				});
		}
		
		/// <summary>
		/// Downloads the queued bundles; each one downloaded and checked is unpacked and leaves the
		/// queue, a failed one stays for the next round.
		/// </summary>
		private void ProcessDownloadQueue() {
			if (isDownloading)
				return;
			isDownloading = true;
			foreach (var kvp in new List<KeyValuePair<string, string>>(pendingUpdates)) {
				BundleManager.BundleDownloader.DownloadBundle(Resources.latest_patch_host_url + kvp.Key, kvp.Key, kvp.Value, () => {
					pendingUpdates.Remove(kvp.Key);
					BundleManager.Preload(kvp.Key);
				}, (error, request) => Debug.LogWarning("[DLCManager] " + kvp.Key + ": " + error), true);
			}
			isDownloading = false;
		}

		/// <summary>
		/// Standby will keep the downloader running despite no dynamic content will be please in current scene.
		/// Call function "Standby" to indicate that this is a permanent/hibernate instance.
		/// </summary>
		public void Standby() {
			DontDestroyOnLoad(gameObject);
		}
	}
}
