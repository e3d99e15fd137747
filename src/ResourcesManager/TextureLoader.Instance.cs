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
	/// Unpacks the downloaded textures of the monsters.
	/// </summary>
	private void _PreloadMonsterBike(List<int> monsterIds) {
		BundleManager.UnzipMonsterTextures(monsterIds);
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
