using UnityEngine;

/// <summary>
/// The player's data on this device: what the server's last answers said (its cloud data).
/// </summary>
public class UserDataManager {
	public static UserDataManager instance = new UserDataManager();

	public PlayerData playerData = new PlayerData();

	public class PlayerData {
		public CloudData cloudData = new CloudData();
	}

	public class CloudData {
		int _serverTime;
		float _receivedAt;

		/// <summary>
		/// The server's time now, in seconds: the time of its last answer that told it, moved on by
		/// the game time since.
		/// </summary>
		public int serverTime {
			get { return _serverTime + (int)(Time.time - _receivedAt); }
			set {
				_serverTime = value;
				_receivedAt = Time.time;
			}
		}
	}
}
