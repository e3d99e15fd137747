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
        NONE, STAMINA, LOOT, EXP, RARE_APPEAR, FRAGMENT, REWARD, ALERT, ITEM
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

    public Scene scene
    {
        get { return _scene; }
        set { _scene = value; }
    }

    public bool isChallengeFloorAppeared { set {} }

    public BonusType bonusType;
    public TimeSpan timeLimitHour;

    /// The player's challenges on the stage: those left and the most.
    public int restChallengeNum;
    public int maxChallengeNum;

    /// The player's ranking icon on the stage, and whether the stage brings a stone the player has
    /// not seen; this build's data has neither.
    public Icon myRank;
    public bool isNewStone;

    /// Cleared once each of its floors is.
    public bool isCleared
    {
        get
        {
            // A stage with no floors counts as cleared.
            foreach (Floor floor in floors.Values)
                if (!floor.isCleared)
                    return false;
            return true;
        }
    }

    /// A stage stays locked until the stage before it is cleared.
    public bool isLocked
    {
        get
        {
            // A previous stage that cannot be found leaves this one open.
            Stage previousStage = Singleton.dataStore.m_data.GetStage(previousStageId);
            return previousStage != null && !previousStage.isCleared;
        }
    }

    public bool canAccess
    {
        get { return !isLocked; }
    }

    /// The stage's number in its zone, from 1.
    public int no
    {
        // The position in the key order of the zone's stage dictionary, plus 1. A stage not in it
        // gives 0.
        get { return new List<int>(CataloguePtr.instance.zones[zoneId].stages.Keys).IndexOf(stageId) + 1; }
    }

    /// Cleared, else new; a stage of the special zone is an extra one.
    public ScrollMenuOptionStage.Status status
    {
        get
        {
            // The lock does not count here: a locked stage reports NEW or EXTRA.
            if (isCleared)
                return ScrollMenuOptionStage.Status.CLEAR;
            return zoneId == (int)Zone.Type.SPECIAL ? ScrollMenuOptionStage.Status.EXTRA : ScrollMenuOptionStage.Status.NEW;
        }
    }

    /// A row: stage id, zone id, previous and next stage ids, type, attribute, name, scene,
    /// story id, required item id and its collect limit, bonus type, time limit in hours (0: none),
    /// and the player's challenges left and most.
    public Stage(string[] data)
    {
        // A row needs at least 15 fields; a malformed number throws.
        stageId = int.Parse(data[0]);
        zoneId = int.Parse(data[1]);
        previousStageId = int.Parse(data[2]);
        nextStageId = int.Parse(data[3]);
        type = (Type)int.Parse(data[4]);
        attribute = int.Parse(data[5]);
        name = data[6];
        scene = (Scene)int.Parse(data[7]);
        storyId = int.Parse(data[8]);
        requiredItemId = int.Parse(data[9]);
        requiredItemCollectLimit = int.Parse(data[10]);
        bonusType = (BonusType)int.Parse(data[11]);
        // Whole hours: "24" gives one day, "0" none.
        timeLimitHour = TimeSpan.FromHours(int.Parse(data[12]));
        restChallengeNum = int.Parse(data[13]);
        maxChallengeNum = int.Parse(data[14]);
        // Floors are added later; until then isCleared is true.
        floors = new Dictionary<int, Floor>();
    }
}
