using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

[Collection("engine")]
public class NativeTests {
	[Fact]
	public void NotificationAndSystemInformationAnswerThroughTheDevice() {
		var tokens = new List<string>();
		Native.Notification.onReceivedRemoteNotificationToken += (token, alert, badge, sound) => tokens.Add(token);
		Device.pushToken = "token-1";
		Device.allowBadge = false;
		Native.Notification.Listen();
		Native.Notification.Register();

		Native.Notification.CancelAllLocalNotifications();
		Native.Notification.ScheduleLocalNotification("stamina full", DateTime.Now.AddHours(1));
		Native.Notification.ScheduleLocalNotification("daily reward", DateTime.Now.AddHours(2));
		Native.Notification.CancelLocalNotification("stamina full");

		typeof(Native.SystemInformation).GetField("_IsLowEndDeviceSaved", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Device.isLowEndDevice = true;

		Assert.Equal(new[] { "token-1" }, tokens);
		Assert.True(Native.Notification.alert && Native.Notification.sound && !Native.Notification.badge);
		Assert.Equal(new[] { "daily reward" }, Device.scheduledLocalNotifications.ConvertAll(n => n.message));
		Assert.True(Native.SystemInformation.IsLowEndDevice);

		Device.isLowEndDevice = false;
		Device.allowBadge = true;
		typeof(Native.SystemInformation).GetField("_IsLowEndDeviceSaved", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}
}
