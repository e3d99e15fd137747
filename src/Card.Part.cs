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
}
