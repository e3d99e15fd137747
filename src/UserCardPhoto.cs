/// <summary>
/// A card's picture the player keeps, under its key.
/// </summary>
public class UserCardPhoto
{
	public int key;
	public Card card;
}
