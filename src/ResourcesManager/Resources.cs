using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ResourcesManager {
	/// <summary>
	/// Where patches come from, and where each resource comes from (a downloaded one is "remote"),
	/// kept in the data folder. Used from the patcher's worker threads, so every call locks.
	/// </summary>
	public static class Resources {
		/// <summary>
		/// The name of the patch list on the patch server (the list is latest_patch + ".json").
		/// </summary>
		public static string latest_patch = "latest";

		/// <summary>
		/// The patch server's address, as the server's config names it.
		/// </summary>
		public static string latest_patch_host_url { get { return Core.Config.Patch_Server_URL; } }

		static readonly object _lock = new object();
		static Dictionary<string, string> _cache;

		static string _Path { get { return Path.Combine(Application.persistentDataPath, "ResourcesCache.json"); } }

		static Dictionary<string, string> _Cache {
			get {
				if (_cache == null)
					_cache = File.Exists(_Path)
						? JSON.Parse<Dictionary<string, string>>(File.ReadAllText(_Path))
						: new Dictionary<string, string>();
				return _cache;
			}
		}

		public static void Add(string name, string source) {
			lock (_lock) {
				_Cache[name] = source;
			}
		}

		public static void SaveCache() {
			lock (_lock) {
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllText(_Path, LitJson.JsonMapper.ToJson(_Cache));
			}
		}

		/// <summary>
		/// How many resources were downloaded.
		/// </summary>
		public static int getDownloadCount() {
			lock (_lock) {
				int count = 0;
				foreach (var source in _Cache.Values)
					if (source == "remote")
						count++;
				return count;
			}
		}
	}
}
