namespace TOS {
	/// <summary>
	/// Background-music ids for AudioController.BGM: the battle's music, and the boss wave's.
	/// </summary>
	public enum BgmId {
		BATTLE,
		BOSS
	}
}
