using System.Collections.Generic;

public class Team
{
    public int index;
    public Dictionary<int, Card> cards;

    public Team()
    {
        cards = new Dictionary<int, Card>();
    }
}
