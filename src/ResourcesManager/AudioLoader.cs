using UnityEngine;
using System.Collections.Generic;
using Ionic.Zlib;
using System.Security.Cryptography;

namespace ResourcesManager {
	/// <summary>
	/// Load audio from bundle
	/// </summary>
	public class AudioLoader : iMonoBehaviour {

		/// <summary>
		/// Static nested class. Both Preload overloads and Unload act on shared state, not on an
		/// AudioLoader instance.
		/// </summary>
		public static class BGM {
			
			public class Content {
				public TOS.BgmId bgmId;
				public AudioClip audioClip;
				public Content(TOS.BgmId bgmId, AudioClip audioClip) {
					this.bgmId = bgmId;
					this.audioClip = audioClip;
				}
			}
			
			/// <summary>
			/// Loads the music of the id (or of the id it is mapped to) from the unpacked bundles,
			/// else from the built-in Resources.
			/// </summary>
			public static void Preload(TOS.BgmId bgmId) {
				TOS.BgmId id;
				if (!_Instance._bgmMapping.TryGetValue(bgmId, out id))
					id = bgmId;
				_Instance._lastAudioClip = UnityEngine.Resources.Load<AudioClip>(BundleManager.FindFile(id.ToString()) ?? id.ToString());
			}
			
			public static void Preload(List<TOS.BgmId> bgmIds)
			{
				foreach (var bgmId in bgmIds)
					Preload(bgmId);
			}

			/// <summary>
			/// The music the last Preload loaded.
			/// </summary>
			public static AudioClip audioClip {
				get { return _Instance._lastAudioClip; }
			}

			public static void Unload() {
				_Instance._lastAudioClip = null;
			}
		}
		
		private static AudioLoader __instance;

		/// <summary>
		/// The one loader, made on first use and kept across scenes.
		/// </summary>
		private static AudioLoader _Instance {
			get {
				if (__instance == null) {
					__instance = new GameObject("AudioLoader").AddComponent<AudioLoader>();
					DontDestroyOnLoad(__instance.gameObject);
					__instance._Init();
				}
				return __instance;
			}
		}
		
		private AudioClip[] _sfxList_AudC;
		
		private AssetBundle _lastBundle = null;
		
		private AudioClip _lastAudioClip = null;
		
		
		/// <summary>
		/// Maps one BgmId to another, so a requested id can stand for a different one.
		/// </summary>
		private Dictionary<TOS.BgmId, TOS.BgmId> _bgmMapping;

		private void _Init() {
			_bgmMapping = new Dictionary<TOS.BgmId, TOS.BgmId>();
		}
	}
}
