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
				}
			}
			
			public static void Preload(TOS.BgmId bgmId) {
				
			}
			
			public static void Preload(List<TOS.BgmId> bgmIds)
			{
				
			}

			public static void Unload() {
				
			}
		}
		
		private static AudioLoader __instance;
		
		private AudioClip[] _sfxList_AudC;
		
		private AssetBundle _lastBundle = null;
		
		private AudioClip _lastAudioClip = null;
		
		
		/// <summary>
		/// Maps one BgmId to another, so a requested id can stand for a different one.
		/// </summary>
		private Dictionary<TOS.BgmId, TOS.BgmId> _bgmMapping;

		private void _Init() {
			
		}
	}
}
