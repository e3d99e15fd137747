namespace Native {
    using System;

    /// <summary>
    /// Manage all the notifications for game's calls
    /// </summary>
    public class Notification {

        /// <summary>
        /// Notification options, as the device granted them at registration.
        /// </summary>
        public static bool alert = false;
        public static bool badge = false;
        public static bool sound = false;

        /// <summary>
        /// To listen all the RemoteNotificationToken info
        /// </summary>
        public static event Action<string, bool, bool, bool> onReceivedRemoteNotificationToken;
        
        public static void Register () {
            Device.RegisterForRemoteNotifications();
        }
        
        public static void Unregister () {
            Device.UnregisterForRemoteNotifications();
        }

        public static void Listen () {
            Device.onRemoteNotificationRegistered += _OnRegistered;
        }

        private static void _OnRegistered (string token, bool alert, bool badge, bool sound) {
            Notification.alert = alert;
            Notification.badge = badge;
            Notification.sound = sound;
            if (onReceivedRemoteNotificationToken != null)
                onReceivedRemoteNotificationToken(token, alert, badge, sound);
        }
        
        /// <summary>
        /// Shows the message at timeToShow.
        /// </summary>
        public static void ScheduleLocalNotification (
            string message,
            DateTime timeToShow) {
            Device.ScheduleLocalNotification(message, timeToShow);
        }

        public static void CancelLocalNotification (
            string message) {
            Device.CancelLocalNotification(message);
        }
        
        /// <summary>
        /// Cancels all of the displayed notifications
        /// </summary>
        public static void CancelAllLocalNotifications () {
            Device.CancelAllLocalNotifications();
        }
    }
}
