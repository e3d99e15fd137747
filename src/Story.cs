using System;
using System.Collections.Generic;

[Serializable]
public class Story
{
    public int storyId;
    public int zoneId;
    public string name;
    public Dictionary<int, Stage> stages;
    public int relatedFloorId;
    private bool _isCleared;
    public int minLevel;

    /// A row: story id, zone id, name, related floor id, least level.
    public Story(string[] data)
    {
        // Needs at least five fields; stages are filled later.
        storyId = int.Parse(data[0]);
        zoneId = int.Parse(data[1]);
        name = data[2];
        relatedFloorId = int.Parse(data[3]);
        minLevel = int.Parse(data[4]);
        stages = new Dictionary<int, Stage>();
    }

    /// The monster of the monster table that the story shows at the given stage.
    public static MonsterTable.Monster GetStoryMonster(int storyId, int stage)
    {
        // The first match in the table, or the type's default when none matches.
        return MonsterTable.monsters.Find(m => m.storyId == storyId && m.stage == stage);
    }
}
