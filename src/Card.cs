using ICSharpCode.SharpZipLib.BZip2;

public partial class Card : Monster
{
    public bool showBookmark;
    public int cardId;

    private int _exp;
    public LeaderSkill leaderSkill;
    public NormalSkill normalSkill;
    public int bonus;
    public int expireTimeStampInSec;
    public bool isUpgradeSacrifice;

    private int _level;
    private float _ratio;
    private int _HP;
    private int _attack;
    private int _recover;
    private int _mergeExp;
    private int _mergeCoin;
    private int _sellCoin;
    private int _evolveCoin;
    public int created;

    private bool _issetReadyForEvolution;
    private bool _readyForEvolution;
    public bool isGalleryCard;

    public int exp
    {
        get { return _exp; }
        set { _exp = value; }
    }

    public int skillLevel
    {
        set {}
    }

    public bool bookmark
    {
        set {}
    }

    public int level
    {
        get { return _level; }
        set { _level = value; }
    }

    public bool viewed
    {
        set {}
    }
}
