namespace GameJSON
{
    public class NormalSkill
    {
    }
}
