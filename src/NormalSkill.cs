
public class NormalSkill
{
    public int skillId;
    public int maxLevel;
    public int minCoolDown;
    public int maxCoolDown;
    public int level;

    public NormalSkill(int skill_id)
    {
        skillId = skill_id;
    }

    public NormalSkill(GameJSON.NormalSkill data)
    {
        skillId = data.skillId;
        maxLevel = data.maxLevel;
        minCoolDown = data.minCoolDown;
        maxCoolDown = data.maxCoolDown;
        level = data.level;
    }

    public NormalSkill(string[] data)
    {
    }

    /// The cool down at the skill's level: one turn less a level, down to the least.
    public string active_CD
    {
        // With max 8 and min 4, level 3 gives 6 and level 10 gives 4.
        get { return System.Math.Max(minCoolDown, maxCoolDown - (level - 1)).ToString(); }
    }
}
