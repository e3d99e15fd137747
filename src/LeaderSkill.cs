public class LeaderSkill
{
    public int skillId;

    public LeaderSkill(int skill_id)
    {
        skillId = skill_id;
    }
}
