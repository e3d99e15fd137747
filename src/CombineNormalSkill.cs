using System.Collections.Generic;
using GameJSON;
using System;

public class CombineNormalSkill
{
    public enum Type
    {
        NONE, SPECIFIC, MULTIPLE
    };

    public int skillId;
    public Type type;
    public List<int> typeValue;
    public int baseMonsterId;
    public int minLevel;
    public List<NormalSkill> normalSkills;

    public CombineNormalSkill(int skill_id)
    {
    }

    public CombineNormalSkill(string[] data)
    {
    }
}
