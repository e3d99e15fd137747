namespace GameJSON
{
    /// What an enemy drops: its type by name (coin, diamond, monster, item), the item or card and
    /// the amount.
    public class LootItem
    {
        public string type;
        public int id;
        public int amount;
        public Card card;
    }
}
