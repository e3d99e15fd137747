public class PartySkill
{
}
