/*
 * Holds the references and state for the upgrade result panel. It has text slots for the before,
 * after and gain values of level, HP, attack and recovery, and an upgrade bonus panel with its
 * percentage. It also holds level-up and card icon particle systems, an experience bar prefab, and
 * fields for the source and result cards, the experience totals, the completion callback and audio
 * playback.
 */
using System;
using UnityEngine;

public class UpgradeResult_Prefab : ContainerObject
{
    CardIcon _cardicon;
    public Transform cardIconRoot;

    #region text component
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

	/// <summary>
	/// The panel that holds the upgrade bonus text and its percentage.
	/// </summary>
	public GameObject upgradeBonusPanel_GO;
	public TextContent upgradeBonus_TC;
	public TextContent percentage_TC;

    /// <summary>
    /// Particles for a level-up and for the card icon.
    /// </summary>
    public ParticleSystem levelUp_particales;
    public ParticleSystem cardIcon_particales;

	public TextContent newLv_title_TC;
    public TextContent nextLvRemain_title_TC;
    public TextContent nextLvRemain_data_TC;
    public TextContent accumLv_title_TC;
    public TextContent accumLv_data_TC;


    Card _newCard;
    int _newLv;
    int _gainTotalExp;
    int _thisGainTotalExp;

    public Transform expBarContainer_T;
    int _beforeEXP;
    int _maxExp;

    #endregion

    #region private setup

    int _maxLV { set { } }
    int _beforeLV { set { } }
    int _afterLV { set { } }
    int _beforeHP { set { } }
    int _afterHP { set { } }
    int _beforeATK { set { } }
    int _afterATK { set { } }
    int _beforeRCV { set { } }
    int _afterRCV { set { } }
    int _gainExp { set { } }

    int maxLV;
    int beforeLv;
    int afterLV;
    int beforeHP;
    int afterHP;
    int beforeATK;
    int afterATK;
    int beforeRCV;
    int afterRCV;
    int gainExp;
    #endregion

	/// <summary>
	/// Prefab for the experience bar; _expBar holds a ProgressBar.
	/// </summary>
	public GameObject expBar_Prefab;
	ProgressBar _expBar;

    /// <summary>
    /// The card before the upgrade and the card that results from it.
    /// </summary>
    Card _thisCard, _resultCard;
    GridViewDataCardIcon gvdci;
    Action _onComplete;

    /// <summary>
    /// effect GameObject when leveling up.
    /// </summary>
    public GameObject cardLvUpPrefab;
    /// <summary>
    /// A play count and the last value at which audio played, kept between updates.
    /// </summary>
    int _audioPlayCount;
    float _lastAudioPlayedValue;
}
