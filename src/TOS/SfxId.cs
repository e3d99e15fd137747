namespace TOS {
	/// <summary>
	/// Sound-effect ids for AudioController.SFX, as AudioController.Play names them (AudioLibrary).
	/// </summary>
	public enum SfxId {
		SE_MONEY_CLICK,
		SE_MONEY_LAST,
		SE_RECRUIT
	}
}
