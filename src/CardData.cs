public class CardData
{
    public int cardMstID;
    /// <summary>
    /// The player's card it is of.
    /// </summary>
    public int cardId;
    /// <summary>
    /// The race of the card's monster (Monster.RacialType).
    /// </summary>
    public int race;
}
