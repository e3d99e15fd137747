public partial class Card
{
    /// <summary>
    /// The card's monster in the running battle.
    /// </summary>
    public PlayerMonsterInstance instance;
    public int element;
    public int race;
    public CardData cardData;

    public MonsterMaster monsterMaster;
    public int accumExp;

    public Card(int monsterId, bool isGalleryCard) : base(monsterId)
    {
        this.monsterId = monsterId;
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
    /// How strongly its active skill acts: its skill's level (1 at the least).
    /// </summary>
    public float JActySkillExtent
    {
        get { return System.Math.Max(1, skillLevel); }
    }

    /// <summary>
    /// The monster it is, and its hp: in battle, the full hp of the team it fights in.
    /// </summary>
    public Monster monster
    {
        get { return this; }
    }

    public int JHP
    {
        get { return instance != null ? instance.JTotalHP : totalHp; }
    }
}
