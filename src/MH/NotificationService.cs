using System.Collections.Generic;

namespace MH {
	/// <summary>
	/// Hands each notification posted under an index to the observers registered for it.
	/// </summary>
	public static class NotificationService {
		static readonly Dictionary<MNotificationIndex, List<IMNotificationObserver>> _observers = new Dictionary<MNotificationIndex, List<IMNotificationObserver>>();

		/// <summary>
		/// The observer receives the notifications posted under index from now on (once however
		/// often it asks).
		/// </summary>
		public static void ReceiveNotification(IMNotificationObserver observer, MNotificationIndex index) {
			List<IMNotificationObserver> observers;
			if (!_observers.TryGetValue(index, out observers))
				_observers[index] = observers = new List<IMNotificationObserver>();
			if (!observers.Contains(observer))
				observers.Add(observer);
		}

		/// <summary>
		/// Posts the notification to its observers; an observer whose object was destroyed is
		/// dropped.
		/// </summary>
		public static void PostNotification(MNotificationIndex index, object sender = null, object userInfo = null) {
			List<IMNotificationObserver> observers;
			if (!_observers.TryGetValue(index, out observers))
				return;
			observers.RemoveAll(observer => observer is UnityEngine.Object && !(UnityEngine.Object)observer);
			foreach (IMNotificationObserver observer in observers.ToArray())
				observer.HandleNotification(index, sender, userInfo);
		}
	}
}
