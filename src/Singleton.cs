/// <summary>
/// The game's shared stores: the data store, which holds the game's data, and the card icons' pool.
/// </summary>
public static class Singleton
{
	public static DataStore dataStore = new DataStore();

	/// <summary>
	/// The pool the rows take their card icons from.
	/// </summary>
	public static readonly IconPool iconPool = new IconPool();

	public class IconPool
	{
		/// <summary>
		/// A card icon under parent.
		/// </summary>
		public GridViewDataCardIcon Pop(UnityEngine.Transform parent)
		{
			return NGUITools.AddChild(parent.gameObject, Core.instance.importGlobalPrefab.GridViewDataCardIcon).GetComponent<GridViewDataCardIcon>();
		}
	}
}

public class DataStore
{
	public GameData m_data = new GameData();
}
