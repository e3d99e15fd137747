/// <summary>
/// The game's model as the views read it: the player's decks.
/// </summary>
public class AppModel
{
	public static readonly AppModel instance = new AppModel();

	public Deck[] decks
	{
		get { return GameDataController.decks; }
	}
}
