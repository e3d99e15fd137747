public class Reward
{
    public enum Type
    {
        NONE = 0,
        DIAMOND = 1,
        COIN = 2,
        CARD = 3,
        FRIENDPOINT = 4,
        RECOVERY = 5,
        LUCKYDRAW = 6,
        SPECIFIC_MONSTER = 7,
        TOTAL_2 = 8,
        TOTAL_3 = 9,
        TOTAL_4 = 10,
        TOTAL_5 = 11,
        TOTAL_10 = 12,
        FRIEND_SLOT = 13,
        INVENTORY = 14,
        RENTAL_CARD = 21,
        RENTAL_HELPER = 105,
        CAPSULE_MONSTER = 106
    };

    public int rewardId;
    public string category;
    public Type rewardType;
    public string title;
    public string message;
    public bool isNew;
    public bool claimed;
    public int rewardValue;
    public int extraValue;
    public bool isLocked;
    public int lockedCurrent;
    public int lockedTarget;

    public Reward(GameJSON.Reward json)
    {
        rewardId = json.rewardId;
        category = json.category;
        rewardType = (Type)json.rewardType;
        title = json.title;
        message = json.message;
        isNew = json.isNew;
        claimed = json.claimed;
        rewardValue = json.rewardValue;
        extraValue = json.extraValue;
        isLocked = json.isLocked;
        lockedCurrent = json.lockedCurrent;
        lockedTarget = json.lockedTarget;
    }
}
