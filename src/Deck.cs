using System.Collections.Generic;

/// <summary>
/// A team as a deck: its key (the team's place), its leader (the card in front, none on an empty
/// team) and the card pictures the player keeps with it.
/// </summary>
public class Deck
{
	public int key;
	public Card leader;
	public List<UserCardPhoto> userCardsPhotos = new List<UserCardPhoto>();

	public Deck(Team team)
	{
		key = team.index;
		team.cards.TryGetValue(0, out leader);
	}
}
