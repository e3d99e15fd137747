public class CardData
{
    public int cardMstID;
    /// <summary>
    /// The race of the card's monster (Monster.RacialType).
    /// </summary>
    public int race;
}
