/*
 * A reward from the server: its kind, texts, values, and claimed and locked state, with nested
 * Master records that describe it by name, amount and kind, plus a static table of item
 * multipliers that starts empty.
 */
using System.Collections.Generic;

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
        CAPSULE_MONSTER = 106,
        /// <summary>
        /// Members without a number continue from 106: ITEM_STAGE_MULTIPLIER is 107, STONE is 112
        /// and ADDITIONAL is 120.
        /// </summary>
        ITEM_STAGE_MULTIPLIER,
        ITEM_GACHA_MULTIPLIER,
        REPELLER,
        EGG_LOTTERY_COUNT,
        FRIEND_CARD,
        STONE,
        MAGI,
        POINT,
        EVOLUTION_COUNT,
        // What a reward row names the kind of reward.
        SLOT,
        RUSH,
        MY_CARDS,
        EVOLVE_MATERIAL,
        ADDITIONAL,
        /// <summary>
        /// Aliases share numbers, so CARD_MASTER equals CARD (3) and BAG equals INVENTORY (14);
        /// ToString on such a value may give either name.
        /// </summary>
        CARD_MASTER = CARD,
        FP = FRIENDPOINT,
        ADD_SLOT = FRIEND_SLOT,
        BAG = INVENTORY
    };

    /// <summary>
    /// What the reward gives, as its row shows it: its name, amount and kind.
    /// </summary>
    public class Master
    {
        public string name;
        public int detail;
        public int __type;
    }

    /// <summary>
    /// How much an item reward counts for, by the item's kind.
    /// </summary>
    public static readonly Dictionary<ItemDataMaster.Type, float> itemMultipliers = new Dictionary<ItemDataMaster.Type, float>();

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
    public Master itemMaster;
    public Master cardMaster;
    public Master stoneMaster;

    public int __type
    {
        get { return (int)rewardType; }
    }

    public int detail
    {
        get { return rewardValue; }
    }

    public MenuIcon.IconType UsingMenuIconType()
    {
        // COIN picks the coin icon; every other type, diamonds included, picks the friend point
        // icon.
        return rewardType == Type.COIN ? MenuIcon.IconType.REWARD_COIN : MenuIcon.IconType.REWARD_FRIEND_POINT;
    }

    public Reward(GameJSON.Reward json)
    {
        rewardId = json.rewardId;
        category = json.category;
        // Any number casts, and one with no member keeps its number.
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
        // All three fields share one Master object, so a change made through one shows through the
        // others; its __type holds extraValue, not rewardType.
        itemMaster = cardMaster = stoneMaster = new Master { name = title, detail = rewardValue, __type = extraValue };
    }
}
