using System.Collections.Generic;
using UnityEngine;

namespace ResourcesManager
{
public partial class TextureLoader {
	/// <summary>
	/// The one loader, made on first use and kept across scenes.
	/// </summary>
	private static TextureLoader _Instance {
		get {
			if (_instance == null) {
				_instance = new GameObject("TextureLoader").AddComponent<TextureLoader>();
				DontDestroyOnLoad(_instance.gameObject);
				_instance._Init();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Unpacks the downloaded textures of the monsters and loads each, from the unpacked bundles,
	/// else from the built-in Resources (named by the monster's number), into lastTexture and the
	/// cache.
	/// </summary>
	private void _PreloadMonsterTextures(List<int> monsterIds) {
		BundleManager.UnzipMonsterTextures(monsterIds);
		foreach (int id in monsterIds) {
			lastTexture = UnityEngine.Resources.Load<Texture2D>(BundleManager.FindFile(id.ToString()) ?? id.ToString());
			if (_cacheSize > 0)
				_AddToCache(id, lastTexture);
		}
	}

	/// <summary>
	/// Drops the oldest cached textures beyond the cache size.
	/// </summary>
	private void _Cleaner() {
		for (int i = _cachedSlots.Count - 1; i >= _cacheSize; i--) {
			_cachedSlots[i].Clear();
			_cachedSlots.RemoveAt(i);
		}
	}
}
}
