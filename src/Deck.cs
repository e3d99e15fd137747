using System.Collections.Generic;

/// <summary>
/// A team as a deck: its key (the team's place), its leader (the card in front, none on an empty
/// team), its cards in their order, the card pictures the player keeps with it and its skills as
/// the dungeon shows them.
/// </summary>
public class Deck
{
	public int key;
	public Card leader;
	public List<UserCardPhoto> userCardsPhotos = new List<UserCardPhoto>();
	public List<Card> cardList;
	public DungeonParameters dungeonParameters = new DungeonParameters();

	public int numCards
	{
		get { return cardList.Count; }
	}

	public Deck(Team team)
	{
		key = team.index;
		team.cards.TryGetValue(0, out leader);
		cardList = new List<Card>(new SortedDictionary<int, Card>(team.cards).Values);
	}
}
