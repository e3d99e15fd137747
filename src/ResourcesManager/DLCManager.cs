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
		public static void CheckForUpdates() {
		}
		
		private void ProcessDownloadQueue() {
			
		}

		/// <summary>
		/// Standby will keep the downloader running despite no dynamic content will be please in current scene.
		/// Call function "Standby" to indicate that this is a permanent/hibernate instance.
		/// </summary>
		public void Standby() {
		}
	}
}
