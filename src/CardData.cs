public class CardData
{
    public int cardMstID;
}
