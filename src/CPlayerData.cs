using System;

/// <summary>
/// The player's data and its once-a-day update.
/// </summary>
public static class CPlayerData {
	static DateTime _lastDailyUpdateDate = DateTime.MinValue;

	/// <summary>
	/// True once a new day has begun since the last daily update.
	/// </summary>
	public static bool IsDailyAlreadyUpdateTime() {
		return DateTime.Now.Date > _lastDailyUpdateDate;
	}

	/// <summary>
	/// Fetches the daily update from the cloud. The build has no cloud service, so the answer,
	/// with no data, comes back on the main thread in a later frame, as a reply would.
	/// </summary>
	public static void GetCloudDailyUpdate(Action<object> onReceived) {
		if (onReceived != null)
			Loom.DispatchToMainThread(() => onReceived(null));
	}

	/// <summary>
	/// Applies the fetched daily update and records today as updated.
	/// </summary>
	public static void ApplyCloudDailyUpdate(object integrateData) {
		_lastDailyUpdateDate = DateTime.Now.Date;
	}
}
