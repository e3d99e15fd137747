/// <summary>
/// The game's model as the views read it: the player's decks, the area of the dungeon played.
/// </summary>
public class AppModel
{
	public static readonly AppModel instance = new AppModel();

	public Deck[] decks
	{
		get { return GameDataController.decks; }
	}

	/// <summary>
	/// The area (the world's zone) of the dungeon being played.
	/// </summary>
	public Zone currentArea
	{
		get { return CataloguePtr.instance.zones[DungeonBattleModel.instance.assault.missionStage.zoneId]; }
	}
}
