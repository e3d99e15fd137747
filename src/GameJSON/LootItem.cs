namespace GameJSON
{
    public class LootItem
    {
    }
}
