/// <summary>
/// The player's data on the device: what the cloud (the game's server) last told.
/// </summary>
public class UserDataManager
{
	public static readonly UserDataManager instance = new UserDataManager();

	public PlayerData playerData = new PlayerData();

	public class PlayerData
	{
		public CloudData cloudData = new CloudData();
	}

	public class CloudData
	{
		/// <summary>
		/// The server's time (unix seconds) at its last answer with the player.
		/// </summary>
		public int serverTime;
	}
}
