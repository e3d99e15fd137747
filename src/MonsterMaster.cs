using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fixed data of one monster, looked up by monster id.
/// </summary>
public class MonsterMaster {
	static Dictionary<int, MonsterMaster> _masters = new Dictionary<int, MonsterMaster>();

	public int monster_id;

	/// <summary>
	/// Which blurred icon collection the card thumbnail uses.
	/// </summary>
	public TextureFilterMode cardThumbnailBlurType;

	public Color thumbnailGlowColor;

	/// <summary>
	/// Whether the card is only available for a limited time.
	/// </summary>
	public bool isLimited;

	/// <summary>
	/// The master of the monster, or null when there is none with that id.
	/// </summary>
	public static MonsterMaster GetMaster(int monsterId) {
		MonsterMaster master;
		_masters.TryGetValue(monsterId, out master);
		return master;
	}

	/// <summary>
	/// Makes the monster's master known, once the monster's data is read.
	/// </summary>
	public static void Learn(int monsterId) {
		if (!_masters.ContainsKey(monsterId))
			_masters[monsterId] = new MonsterMaster { monster_id = monsterId };
	}

	/// <summary>
	/// The name the monster's files go by: its id.
	/// </summary>
	public string GetFileName() {
		return monster_id.ToString();
	}

	public string GetTextureFileName() {
		return GetFileName();
	}
}
