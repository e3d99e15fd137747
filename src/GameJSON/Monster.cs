namespace GameJSON
{
    public class Monster
    {
    }
}
