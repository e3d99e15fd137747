/*
 * Keeps a map from bundle name to hash, read from BundleInfo.json in the persistent data folder
 * when the singleton is first taken. Add, Remove, Get and ToList work on that map in memory, and
 * only Save writes it back to the file.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The record of the bundles the game holds (name and hash), kept in the data folder. Used from
/// the patcher's worker threads, so every call locks.
/// </summary>
public class BundleInfoManager {
	static BundleInfoManager _instance;
	static readonly object _lock = new object();

	public static BundleInfoManager instance {
		get {
			lock (_lock) {
				if (_instance == null)
					_instance = new BundleInfoManager();
				return _instance;
			}
		}
	}

	readonly Dictionary<string, string> _hashes;

	static string _Path { get { return Path.Combine(Application.persistentDataPath, "BundleInfo.json"); } }

	/// <summary>
	/// Runs under the getter's lock, so the file is read once; with no file, the record starts
	/// empty.
	/// </summary>
	BundleInfoManager() {
		_hashes = File.Exists(_Path)
			? JSON.Parse<Dictionary<string, string>>(File.ReadAllText(_Path))
			: new Dictionary<string, string>();
	}

	public List<BundleInfo> ToList() {
		lock (_lock) {
			var list = new List<BundleInfo>();
			foreach (var kvp in _hashes)
				list.Add(new BundleInfo(kvp.Key, kvp.Value));
			return list;
		}
	}

	public BundleInfo Get(string name) {
		lock (_lock) {
			string hash;
			return _hashes.TryGetValue(name, out hash) ? new BundleInfo(name, hash) : null;
		}
	}

	public void Add(BundleInfo info) {
		lock (_lock) {
			// A name already held gets its hash replaced.
			_hashes[info.Name] = info.Hash;
		}
	}

	public void Remove(string name) {
		lock (_lock) {
			_hashes.Remove(name);
		}
	}

	public void Save() {
		lock (_lock) {
			// Creates the folder first so the write has a place to go.
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(_Path, LitJson.JsonMapper.ToJson(_hashes));
		}
	}
}
