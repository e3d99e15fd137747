namespace TOS {
	/// <summary>
	/// Sound-effect ids for AudioController.SFX.
	/// </summary>
	public enum SfxId {
	}
}
