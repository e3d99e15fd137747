using System;
using System.Collections.Generic;

[Serializable]
public class Zone
{
    public enum Type
    {
        NONE, WATER, FIRE, EARTH, LIGHT, DARK, TOWER, SPECIAL, STORY, GUILD
    };

    public int zoneId;

    /// <summary>
    /// A zone is an area of the world; its id is the area's.
    /// </summary>
    public int areaId
    {
        get { return zoneId; }
    }
    public string name;
    public Dictionary<int, Stage> stages;
    public Dictionary<int, Story> stories;

    public Zone(int id)
    {
        zoneId = id;
        stages = new Dictionary<int, Stage>();
        stories = new Dictionary<int, Story>();
    }

    /// A zone is locked until one of its stages opens.
    public bool isLocked
    {
        get
        {
            // A zone with no stages counts as locked; one open stage unlocks it.
            foreach (Stage stage in stages.Values)
                if (!stage.isLocked)
                    return false;
            return true;
        }
    }
}
