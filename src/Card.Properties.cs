public partial class Card
{
    /// <summary>
    /// The card's monster in the running battle.
    /// </summary>
    public PlayerMonsterInstance instance;
    public int element;
    public int race;
    /// <summary>
    /// The card's master data: its monster, and the card.
    /// </summary>
    public CardData cardData
    {
        get { return new CardData { cardMstID = monsterId, cardId = cardId, race = (int)type }; }
    }

    public MonsterMaster monsterMaster;
    public int accumExp;

    public Card(int monsterId, bool isGalleryCard = false) : base(monsterId)
    {
        this.isGalleryCard = isGalleryCard;
        monsterMaster = MonsterMaster.GetMaster(monsterId);
    }

    /// <summary>
    /// One of the player's cards from the server: its monster, then the card's own state.
    /// </summary>
    public Card(GameJSON.Card json) : base(json)
    {
        cardId = json.cardId;
        leaderSkill = base.leaderSkill;
        normalSkill = base.normalSkill;
        exp = json.exp;
        level = json.level;
        skillLevel = json.skillLevel;
        bonus = json.bonus;
        bookmark = json.bookmark;
        viewed = json.viewed;
        created = json.created;
        expireTimeStampInSec = json.expireTimeStampInSec;
        monsterMaster = MonsterMaster.GetMaster(monsterId);
        // Its monster's attribute as the board counts elements (from 0), and its race.
        element = attribute - 1;
        race = (int)type;
    }

    /// <summary>
    /// A card with no data, for a caller to fill in.
    /// </summary>
    public static Card tempCard
    {
        get { return new Card(0, false); }
    }

    public int dexId
    {
        get { return monsterId; }
    }

    public int totalHp
    {
        get { return _HP; }
    }

    public int totalAtk
    {
        get { return _attack; }
    }

    public int get_total_atk
    {
        get { return totalAtk; }
    }

    /// <summary>
    /// The card's stars.
    /// </summary>
    public int arousal
    {
        get { return star; }
    }

    public int totalRcv
    {
        get { return _recover; }
    }

    public int sellPrice
    {
        get { return _sellCoin; }
    }

    public bool alreadyHaveSkill
    {
        get { return normalSkill != null; }
    }

    public NormalSkill skill
    {
        get { return normalSkill; }
    }

    /// <summary>
    /// Whether the card is a friend's, lent as a helper.
    /// </summary>
    public bool isHelperCard;

    public string cardName
    {
        get { return name; }
    }

    /// <summary>
    /// The exp the card needs for its next level, what it has included; at the top level, what
    /// it has.
    /// </summary>
    public int maxExp
    {
        get { return System.Math.Max(exp, ExpOfLevel(System.Math.Min(level + 1, maxLevel))); }
    }

    /// <summary>
    /// The exp a card of the monster needs to reach the level: 25 for each level step below it
    /// and each step of the monster's exp type (type 1: 25 at level 2, 75 at level 3).
    /// </summary>
    public int ExpOfLevel(int lv)
    {
        return 25 * expType * lv * (lv - 1) / 2;
    }

    /// <summary>
    /// The exp the card gives the card it is fed to.
    /// </summary>
    public int mergeExp
    {
        get { return _mergeExp; }
    }

    /// <summary>
    /// In a team of the player's, or in the box.
    /// </summary>
    public BaseGroupType baseGroupType
    {
        get
        {
            foreach (Team team in ServerCom.user.teams)
                if (team.cards.ContainsValue(this))
                    return BaseGroupType.Equipped;
            return BaseGroupType.Inventory;
        }
    }

    /// <summary>
    /// The card's level, figures and exp now and once the sacrifices are fed to it: their exp is
    /// added, and the level is the highest the exp reaches, up to the top level.
    /// </summary>
    public Upgrade PredictUpgrade(Card[] sacrifices)
    {
        Card after = (Card)MemberwiseClone();
        foreach (Card sacrifice in sacrifices)
            after.exp += sacrifice.mergeExp;
        int lv = level;
        while (lv < maxLevel && ExpOfLevel(lv + 1) <= after.exp)
            lv++;
        after.level = lv;
        return new Upgrade {
            maxLevel = maxLevel, beforeLevel = level, afterLevel = after.level,
            beforeHp = totalHp, afterHp = after.totalHp, beforeAtk = totalAtk, afterAtk = after.totalAtk,
            beforeRcv = totalRcv, afterRcv = after.totalRcv, exp = after.exp, maxExp = after.maxExp
        };
    }

    public class Upgrade
    {
        public int maxLevel, beforeLevel, afterLevel, beforeHp, afterHp, beforeAtk, afterAtk, beforeRcv, afterRcv, exp, maxExp;
    }

    /// <summary>
    /// The steps of the lobby's card picking (GameStateEx). Inside Card, the name Monster is
    /// this class; the card's monster is its base class.
    /// </summary>
    public static class Monster
    {
        public enum Steps
        {
            STEP1_SELECT_FLOOR,
            STEP2_SELECT_HELPER
        }
    }

    /// <summary>
    /// How strongly its active skill acts: its skill's level (1 at the least).
    /// </summary>
    public float JActySkillExtent
    {
        get { return System.Math.Max(1, skillLevel); }
    }

    /// <summary>
    /// The monster it is, and its hp: in battle, the full hp of the team it fights in.
    /// </summary>
    public global::Monster monster
    {
        get { return this; }
    }

    public int JHP
    {
        get { return instance != null ? instance.JTotalHP : totalHp; }
    }

    /// <summary>
    /// A card the player has not looked at yet.
    /// </summary>
    public bool isNew
    {
        get { return !viewed; }
        set { viewed = !value; }
    }

    /// <summary>
    /// The card's two skills as the team's info shows them: the first its active skill (its name
    /// from the localisation terms, SKILL_id, and what it does), the second its leader skill
    /// (LEADER_SKILL_id and its text, put in the format given). A skill's code tells which it is:
    /// an active skill's is its id, a leader skill's its id below 0.
    /// </summary>
    public string GetSkill1Title()
    {
        return I2.Loc.ScriptLocalization.Get("SKILL_" + normalSkill.skillId);
    }

    public string GetSkill1Desc()
    {
        return SkillDescription.Get(ActiveSkillGenerator.GetActiveSkillWithID(normalSkill.skillId).activeSkillType);
    }

    public int GetSkill1HashCode()
    {
        return normalSkill.skillId;
    }

    public string GetSkill2Title()
    {
        return I2.Loc.ScriptLocalization.Get("LEADER_SKILL_" + leaderSkill.skillId);
    }

    public string GetSkill2Desc(string format = "{0}")
    {
        return string.Format(format, I2.Loc.ScriptLocalization.Get("LEADER_SKILL_" + leaderSkill.skillId + "_content"));
    }

    public int GetSkill2HashCode()
    {
        return -leaderSkill.skillId;
    }
}
