public class FooterButton : Button
{
    public enum Identifier
    {
        INVENTORY, TEAM, WORLDMAP, SHOP, SOCIAL, PREFERENCE
    };

    public Identifier identifier;

    public override void Hover()
    {
    }

    public override void Leave()
    {
    }
}
