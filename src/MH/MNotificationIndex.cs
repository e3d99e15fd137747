namespace MH {
	/// <summary>
	/// Notification names.
	/// </summary>
	public enum MNotificationIndex {
		/// <summary>
		/// Each frame of MainController; the sender is the frame's time in seconds (a float).
		/// </summary>
		MainControllerUpdate,
		/// <summary>
		/// The server has answered with the player.
		/// </summary>
		UserPlayerRespond,
		ReceiveByGamePresenter,
		/// <summary>
		/// The sender is a bool: whether gifts are about to expire.
		/// </summary>
		LuckyBoxGiftWarning,
	}
}
