namespace MH {
	/// <summary>
	/// Notification names.
	/// </summary>
	public enum MNotificationIndex {
	}
}
