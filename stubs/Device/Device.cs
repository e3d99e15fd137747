// Stand-in for the device's native side (the iOS/Android plugins behind Native/): push registration and local notifications, device facts from settings.
using System;
using System.Collections.Generic;

public static class Device {
	/// <summary>Settings: what this device answers.</summary>
	public static string pushToken = Environment.GetEnvironmentVariable("DEVICE_PUSH_TOKEN") ?? "0000000000000000";
	public static bool allowAlert = true, allowBadge = true, allowSound = true;
	public static bool isLowEndDevice = Environment.GetEnvironmentVariable("DEVICE_LOW_END") == "1";

	/// <summary>A local notification waiting for its time.</summary>
	public class LocalNotification {
		public string message;
		public DateTime fireDate;
	}

	public static readonly List<LocalNotification> scheduledLocalNotifications = new List<LocalNotification>();

	/// <summary>Raised with the push token and the granted alert, badge and sound once registered.</summary>
	public static event Action<string, bool, bool, bool> onRemoteNotificationRegistered;

	public static void RegisterForRemoteNotifications() {
		if (onRemoteNotificationRegistered != null)
			onRemoteNotificationRegistered(pushToken, allowAlert, allowBadge, allowSound);
	}

	public static void UnregisterForRemoteNotifications() {
	}

	public static void ScheduleLocalNotification(string message, DateTime fireDate) {
		scheduledLocalNotifications.Add(new LocalNotification { message = message, fireDate = fireDate });
	}

	public static void CancelLocalNotification(string message) {
		scheduledLocalNotifications.RemoveAll(n => n.message == message);
	}

	public static void CancelAllLocalNotifications() {
		scheduledLocalNotifications.Clear();
	}
}
