namespace MH {
	/// <summary>
	/// Receives notifications posted under an MNotificationIndex.
	/// </summary>
	public interface IMNotificationObserver {
		void HandleNotification(MNotificationIndex notificationID, object sender = null, object userInfo = null);
	}
}
