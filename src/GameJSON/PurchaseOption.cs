/*
 * Data for one purchase option with no logic of its own: the item, the diamonds it gives, the
 * price and its display text, and a bonus with its title and label.
 */
namespace GameJSON
{
    public class PurchaseOption
    {
        public int itemId;
        public int diamonds;
        public string title;
        public string description;
        public string productIdentifier;
        public string currencySymbol;
        public string currencyCode;
        public string formattedPrice;
        public int bonus;
        public string bonusTitle;
        public int label;
    }
}
