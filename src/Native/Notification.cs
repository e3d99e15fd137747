namespace Native {
    using System;

    /// <summary>
    /// Manage all the notifications for game's calls
    /// </summary>
    public class Notification {

        /// <summary>
        /// Notification options; nothing shown here changes them.
        /// </summary>
        public static bool alert = false;
        public static bool badge = false;
        public static bool sound = false;

        /// <summary>
        /// To listen all the RemoteNotificationToken info
        /// </summary>
        public static event Action<string, bool, bool, bool> onReceivedRemoteNotificationToken;
        
        public static void Register () { }
        
        public static void Unregister () { }

        public static void Listen () {}
        
        /// <summary>
        /// This method and the others in this class have empty bodies.
        /// </summary>
        public static void ScheduleLocalNotification (
            string message,
            DateTime timeToShow) {}

        public static void CancelLocalNotification (
            string message) {}
        
        /// <summary>
        /// Cancels all of the displayed notifications
        /// </summary>
        public static void CancelAllLocalNotifications () {}
    }
}
