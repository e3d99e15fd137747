/*
 * Keeps a most-recent-first list of monster textures, one slot per monster id, while the static
 * Preload and Reset calls hand their work to the object returned by _Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ResourcesManager
{
public partial class TextureLoader : MonoBehaviour {

	private static TextureLoader _instance;

	#region Pre-Define Variable
	public Texture2D lastTexture;

	#region Cache
	private int _cacheSize;
	public List<Slot> _cachedSlots;
	#endregion
	#endregion

	#region PreLoad
	public static void Preload(int monsterId)
	{
		Preload(new List<int>(){ monsterId });
	}
	
	public static void Preload(List<int> monsterIds)
	{
		_Instance._PreloadMonsterTextures(monsterIds);
	}
	#endregion

	public static void Reset() {
		_Instance._Reset();
	}

	#region internal
	
	private void _Init() {
		// The slot list and the repeating _Cleaner call are set up only for a positive cache size,
		// with the first call after 5 seconds and then every 5 seconds.
		if (_cacheSize > 0) {
			_cachedSlots = new List<Slot>();

			InvokeRepeating("_Cleaner", 5, 5);
		}
	}
	
	private void _Reset() {
		for (int i = _cachedSlots.Count - 1; i >= 0; i--) {
			var item = _cachedSlots[i];
			item.Clear();
			// Walks from the end, and Math.Min keeps the index inside the list even if it has
			// become shorter.
			_cachedSlots.RemoveAt(Math.Min(i, _cachedSlots.Count - 1));
	    }
	}

	[Serializable]
	public class Slot {
		public Texture2D _texture;
		public int _monsterId;
		
		public Slot(int monsterId, Texture2D texture) {
			_monsterId = monsterId;
			_texture = texture;
		}
		
		public void Clear() {
			_texture = null;
		}
	}

	public void _AddToCache(int id, Texture2D texture) {
		foreach (var p in _cachedSlots)
			if (p._monsterId == id) {
				_cachedSlots.Remove(p);
				break;
			}
		
		var newSlot = new Slot(id, texture);
		
		// Inserting at index 0 keeps the newest slot first, so re-adding id 7 moves its slot to
		// the front.
		_cachedSlots.Insert(0, newSlot);
	}
	#endregion
}
}
