/*
 * Card extends Monster with a player's own copy: its exp, skills and flags, and stats that follow
 * its level within the monster's ranges.
 */
using GameJSON;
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
        // Without a normal skill the level reads 0, and setting it does nothing.
        get { return normalSkill != null ? normalSkill.level : 0; }
        set { if (normalSkill != null) normalSkill.level = value; }
    }

    public bool bookmark
    {
        get { return showBookmark; }
        set { showBookmark = value; }
    }

    /// Setting the level sets the card's values at that level: from the least at level 1 to the
    /// most at the monster's top level.
    public int level
    {
        get { return _level; }
        set
        {
            _level = value;
            // With maxLevel 99, minCardHP 100 and maxCardHP 1090, level 50 is step 49 of 98, so HP
            // = 100 + 990 * 49 / 98 = 595; integer division truncates. With maxLevel 1 or less,
            // step and steps are both 1, so every stat takes its maximum.
            int steps = maxLevel > 1 ? maxLevel - 1 : 1, step = maxLevel > 1 ? _level - 1 : 1;
            _HP = minCardHP + (maxCardHP - minCardHP) * step / steps;
            _attack = minCardAttack + (maxCardAttack - minCardAttack) * step / steps;
            _recover = minCardRecover + (maxCardRecover - minCardRecover) * step / steps;
            // Merge exp and sell coin grow by their increment for each level above 1; evolve coin
            // stays at its base.
            _mergeExp = baseMergeExp + incMergeExp * (_level - 1);
            _sellCoin = baseSellCoin + incSellCoin * (_level - 1);
            _evolveCoin = baseEvolveCoin;
        }
    }

    private bool _viewed;
    public bool viewed
    {
        get { return _viewed; }
        set { _viewed = value; }
    }
}
