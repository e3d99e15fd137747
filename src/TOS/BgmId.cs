namespace TOS {
	/// <summary>
	/// Background-music ids for AudioController.BGM.
	/// </summary>
	public enum BgmId {
	}
}
