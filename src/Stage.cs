using System;
using System.Collections.Generic;

[Serializable]
public class Stage
{
    public enum Type
    {
        TESTING = -1,
        TUTORIAL, NORMAL, WEEKDAY, URGENT, WEEKLY,
        DAILY, UNLIMITED, WEEKEND, ONEOFF, TEAMCOST,
        TIME_LIMIT, HIDDEN, UNLOCK_SOON
    };

    public enum BonusType
    {
        NONE, STAMINA, LOOT, EXP, RARE_APPEAR, FRAGMENT, REWARD, ALERT
    };

    public enum Scene
    {
        NONE, WATER, FIRE, EARTH, LIGHT, DARK, TOWER, DUNGEON, GREEK, BDUCK
    };

    public enum StoneType
    {
        HaveAll, NoHeart, NoGrassAndFire, NoWaterAndGrass, NoWaterAndFire,
        NoLight, NoDark, NoLightAndDark, NoWater, NoFire, NoGrass
    };

    public int stageId;
    public int zoneId;
    public int previousStageId;
    public int nextStageId;
    public Type type;
    public int attribute;
    public string name;
    public Dictionary<int, Floor> floors;

    private Scene _scene;
    private Stage _previousStage;
    private Stage _nextStage;
    private bool _isSpecial;
    private bool _isCleared;

    public int storyId;
    public int requiredItemId;
    public int requiredItemCollectLimit;
    public StoneType stoneType = StoneType.HaveAll;

    public DateTime startTime;
    public DateTime endTime;

    private bool _isRankingAvailable;

    public Scene scene          { set {} }

    public bool isChallengeFloorAppeared { set {} }

    public Stage(string[] data)
    {
    }
}
