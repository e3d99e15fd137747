/*
 * A combined skill record, built from an id alone or from a split text row, that holds its type
 * values and the normal skills it is made of.
 */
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
        skillId = skill_id;
        typeValue = new List<int>();
        normalSkills = new List<NormalSkill>();
    }

    /// A row: skill id, type, type values ("1;2"), base monster id, least level, the normal
    /// skills' ids ("201;202").
    public CombineNormalSkill(string[] data)
    {
        skillId = int.Parse(data[0]);
        // Any integer casts to Type, even one with no member.
        type = (Type)int.Parse(data[1]);
        typeValue = new List<int>();
        // Empty pieces are skipped, so "" gives an empty list and "1;;2" gives 1 and 2; a
        // non-number throws FormatException.
        foreach (string value in data[2].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            typeValue.Add(int.Parse(value));
        baseMonsterId = int.Parse(data[3]);
        minLevel = int.Parse(data[4]);
        normalSkills = new List<NormalSkill>();
        // Each id becomes a NormalSkill that carries only that id.
        foreach (string id in data[5].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            normalSkills.Add(new NormalSkill(int.Parse(id)));
    }
}
