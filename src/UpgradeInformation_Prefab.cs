/*
 * Fills the upgrade prediction panel for one card and a set of sacrifice cards. Setup asks the
 * card to predict the upgrade, then writes localized titles with before, after and gain values for
 * level, HP, attack and recovery, plus the experience still needed and the experience accumulated.
 * A stat that doesn't change shows no before value, only the new value and a gain of 0. Init and
 * Setup both end by refreshing the card icon through _UpdateCardIcon.
 */
using System;
using UnityEngine;

/*
 * This is the prefab for the 'Upgrade Information' panel on the Equip Upgrade screen
 */
public partial class UpgradeInformation_Prefab : ContainerObject
{
    GridViewDataCardIcon gvdci;
    CardIcon _cardicon;
    /// <summary>
    /// Where the card icon is placed.
    /// </summary>
    public Transform cardIconRoot;

    public UIRank upgradeCardOldRank;
    public UIRank upgradeCardNewRank;

    public TextContent slotNewCount_TC;

    #region text component
    /// <summary>
    /// The card last passed to Setup.
    /// </summary>
    Card card;

    public GameObject textureObj;

    public TextContent predict_title_TC;
    public TextContent lv_title_TC;
    public TextContent lv_origin_data_TC;
    public TextContent lv_origin_max_data_TC;
    public TextContent lv_new_data_TC;
    public TextContent lv_new_max_data_TC;

    public TextContent hp_title_TC;
    public TextContent hp_data_TC;
    public TextContent hp_new_data_TC;
    public TextContent hp_plus_data_TC;

    public TextContent atk_title_TC;
    public TextContent atk_data_TC;
    public TextContent atk_new_data_TC;
    public TextContent atk_plus_data_TC;

    public TextContent recover_title_TC;
    public TextContent recover_data_TC;
    public TextContent recover_new_data_TC;
    public TextContent recover_plus_data_TC;

    public TextContent gainExp_data_TC;
	public TextContent newLv_title_TC;
    public TextContent nextLvRemain_title_TC;
    public TextContent nextLvRemain_data_TC;
    public TextContent accumLv_title_TC;
    public TextContent accumLv_data_TC;

    Card _newCard;
    int _newLv;
    int _gainExp;    
	int _gainBouns;

    public Transform expBarContainer_T;
    /// <summary>
    /// The experience bar inside expBarContainer_T.
    /// </summary>
    public UpgradeExpBar expBar;

    #endregion

    #region public method    
    /* PUBLIC FUNCTIONS ---------------------------*/

    /// <summary>
    /// Calling it when game startup.
    /// </summary>
    public void Init()
    {
        // Runs before any Setup, when card may still be unset.
        _UpdateCardIcon();
    }

    /// <summary>
    /// Setup the specified in_card with sacrifices.
    /// Calling it every time when you reenter the panel.
    /// </summary>
    /// <param name="in_card">In_card.</param>
    /// <param name="sacrifices">Sacrifices.</param>
    public void Setup(Card in_card, Card[] sacrifices)
    {
        // Stored first, so _UpdateCardIcon at the end sees this card.
        card = in_card;
        // The prediction carries before and after values for level and each stat, plus the max
        // level, max exp and current exp.
        var info = card.PredictUpgrade(sacrifices);

        predict_title_TC.text = Language.Get("S_PREDICT_UPGRADE");
        lv_title_TC.text = Language.Get("LEVEL").ToUpper();

        lv_origin_data_TC.text = info.beforeLevel.ToString();
        // A max level of 99 shows " /99" after both the old and the new level.
        lv_origin_max_data_TC.text = " /" + info.maxLevel;

        lv_new_data_TC.text = info.afterLevel.ToString();
        lv_new_max_data_TC.text = " /" + info.maxLevel;

        hp_title_TC.text = Language.Get("H");
        // The before value is blank when it doesn't change: HP 1000 to 1000 shows blank, 1000 and
        // 0, while 1000 to 1200 shows 1000, 1200 and 200.
        hp_data_TC.text = (info.beforeHp != info.afterHp) ? info.beforeHp.ToString() : string.Empty;
        hp_new_data_TC.text = info.afterHp.ToString();
        // The gain is after minus before, so a drop shows as a negative number.
        hp_plus_data_TC.text = (info.afterHp - info.beforeHp).ToString();

        atk_title_TC.text = Language.Get("A");
        atk_data_TC.text = (info.beforeAtk != info.afterAtk) ? info.beforeAtk.ToString() : string.Empty;
        atk_new_data_TC.text = info.afterAtk.ToString();
        atk_plus_data_TC.text = (info.afterAtk - info.beforeAtk).ToString();

        recover_title_TC.text = Language.Get("D");
        recover_data_TC.text = (info.beforeRcv != info.afterRcv) ? info.beforeRcv.ToString() : string.Empty;
        recover_new_data_TC.text = info.afterRcv.ToString();
        recover_plus_data_TC.text = (info.afterRcv - info.beforeRcv).ToString();

        // The gained exp always starts at 0 here.
        gainExp_data_TC.text = "0";

		newLv_title_TC.text = Language.Get ("S_NEW_LEVEL");
        nextLvRemain_title_TC.text = Language.Get("S_NEXT_LV_REMAIN");
        // Remaining exp is maxExp minus exp: a maxExp of 500 and an exp of 320 show 180 remaining
        // and 320 accumulated.
        nextLvRemain_data_TC.text = (info.maxExp - info.exp).ToString();
        accumLv_title_TC.text = Language.Get("S_ACCUMULATED_EXP");
        accumLv_data_TC.text = info.exp.ToString();

        _UpdateCardIcon();
    }

    #endregion
}

/// <summary>
/// A snapshot of a card's level, stats, experience and skill level, built from given values or read
/// off the card.
/// </summary>
public class UpgradeCardInformation
{
    public Card card;
    public int maxLevel;
    public int level;
    public int hp;
    public int atk;
    public int rcv;
    public int maxExp;
    public int exp;
	public int skillLevel;

    /// <param name="maxExp">maxExp includes exp and nextLvRemain</param>
    /// <param name="exp">exp does not include nextLvRemain</param>
    public UpgradeCardInformation(Card card, int maxLevel, int level, int maxExp, int exp, int hp, int atk, int rcv, int skillLevel)
    {
        this.card = card;
        this.maxLevel = maxLevel;
        this.level = level;
        this.hp = hp;
        this.atk = atk;
        this.rcv = rcv;
        this.maxExp = maxExp;
        this.exp = exp;
		this.skillLevel = skillLevel;
    }

    public UpgradeCardInformation(Card card)
    {
        this.card = card;
        this.maxLevel = card.maxLevel;
        this.level = card.level;
        this.hp = card.totalHp;
        this.atk = card.totalAtk;
        this.rcv = card.totalRcv;
        this.maxExp = card.maxExp;
        this.exp = card.exp;
		// Reads the skill's level, so card.skill must be set.
		this.skillLevel = card.skill.level;
    }
}
