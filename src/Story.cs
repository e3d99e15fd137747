using System;
using System.Collections.Generic;
using GameDataEditor;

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
}
