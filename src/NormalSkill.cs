using GameDataEditor;
using GameJSON;

public class NormalSkill
{
    public int skillId;
    public int maxLevel;
    public int minCoolDown;
    public int maxCoolDown;
    public int level;

    public NormalSkill(int skill_id)
    {
    }

    public NormalSkill(GameJSON.NormalSkill data)
    {
    }

    public NormalSkill(string[] data)
    {
    }
}
