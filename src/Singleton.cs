/// <summary>
/// The game's shared stores: the data store, which holds the game's data.
/// </summary>
public static class Singleton
{
	public static DataStore dataStore = new DataStore();
}

public class DataStore
{
	public GameData m_data = new GameData();
}
