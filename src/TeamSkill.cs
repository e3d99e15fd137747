/*
 * A team skill record built from an id or from a split text row: its condition type, effect type,
 * valid count and card ids, with the row's last field kept as raw text.
 */
using System.Collections.Generic;
using System;

public class TeamSkill
{
    public enum Type
    {
        NONE, SERIES, SERIES_UNIQUE_ATTRIBUTE, TYPE, TYPE_UNIQUE_ATTRIBUTE, SPECIFIC_MONSTER_ID,
        SPECIFIC_LEADER_MONSTER, SPECIFIC_LEADER_AND_TEAM, SAME_LEADER, DOUBLE_LEADER, ALL_LEADER_IN_ARRAY,
        LEADER_SAME_SERIES, ODIN_ATTRIBUTE, SPECIFIC_LEADER_OR_HELPER_AND_TEAM, SPECIFIC_LEADER_AND_SERIES,
        SPECIFIC_LEADER_AND_RACE
    };

    public enum SkillType
    {
        NONE, REC_BONUS, ATK_BONUS, HP_BONUS, CRITICAL_ATK, ATK_1000_PERCENT
    };

    public int skillId;
    public Type type;
    public SkillType skillType;
    public int validCount;
    public List<int> cardIds;
    private string typeValue;

    public TeamSkill(int skill_id)
    {
        skillId = skill_id;
        cardIds = new List<int>();
    }

    /// A row: skill id, type, skill type, valid count, card ids ("1;2;3"), type value.
    public TeamSkill(string[] data)
    {
        skillId = int.Parse(data[0]);
        // Both casts accept any integer, whether it names a member or not.
        type = (Type)int.Parse(data[1]);
        skillType = (SkillType)int.Parse(data[2]);
        validCount = int.Parse(data[3]);
        cardIds = new List<int>();
        // Empty pieces are skipped, so "" gives no ids and "1;;3" gives 1 and 3; a non-number
        // throws FormatException.
        foreach (string id in data[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            cardIds.Add(int.Parse(id));
        // Stored as text, unparsed.
        typeValue = data[5];
    }
}
