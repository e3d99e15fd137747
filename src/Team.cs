using System.Collections.Generic;

public class Team
{
    public int index;
    public Dictionary<int, Card> cards;

    public Team()
    {
        cards = new Dictionary<int, Card>();
    }

    /// <summary>
    /// A copy: the same cards in the same places.
    /// </summary>
    public Team(Team team)
    {
        index = team.index;
        // A new dictionary holding the same Card objects. Moving cards in one leaves the other
        // alone, but editing a card shows in both.
        cards = new Dictionary<int, Card>(team.cards);
    }

    /// <summary>
    /// How many places hold a card.
    /// </summary>
    public int count
    {
        // Positions may skip: cards at 0 and 2 give 2.
        get { return cards.Count; }
    }

    public bool IsEmpty()
    {
        return cards.Count == 0;
    }
}
