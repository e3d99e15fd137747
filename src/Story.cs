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

    public Story(string[] data)
    {
    }

    /// The monster of the monster table that the story shows at the given stage.
    public static MonsterTable.Monster GetStoryMonster(int storyId, int stage)
    {
        return MonsterTable.monsters.Find(m => m.storyId == storyId && m.stage == stage);
    }
}
