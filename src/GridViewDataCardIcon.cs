using UnityEngine;
using System;
using TOS;

/// <summary>
/// Grid cell that shows either a card icon or a menu icon, depending on DataCardIcon.type.
/// </summary>
public class GridViewDataCardIcon : GridOption
{
    public enum BotTextType
    {
        LEVEL,
        HP,
        ATTACK,
        RECOVER,
        SELL_COIN,
        MERGE_EXP,
        RARITY,
        NONE
    }

    public enum MidTextType
    {
        CD,
    }

    [Serializable]
    public class AddOn
    {
        public GameObject myFav;
		public GameObject selected_GO;
		public TextContent topText_TC;
		public TextContent midText_TC;
		public TextContent BotText_TC;
		public tk2dSprite textBackground_Sprite;
		public tk2dSprite race_Sprite;
		public GameObject new_GO;
        public GameObject cardBackground;
        public GameObject overlayShinning;
        public GameObject upgradeBonus_GO;
    }

    #region Public
    public AddOn addOn;

    public CardIcon cardIcon { get { return _cardIcon; } }

    /// <summary>
    /// The id of the cell's card, and the grid the cell is in.
    /// </summary>
    public int cardID;

    /// <summary>
    /// The cell's data as a team's slot shows it: the card, or none (an empty slot). A slot made
    /// bare (added to its place) holds the icon itself, with its level text under it.
    /// </summary>
    public DataCardIcon item
    {
        set
        {
            if (container_GO == null)
            {
                container_GO = gameObject;
                addOn = new AddOn { BotText_TC = new GameObject("BotText_TC").AddComponent<TextContent>() };
                addOn.BotText_TC.transform.parent = transform;
            }
            Init(value ?? new DataCardIcon(DataCardIcon.Type.NONE));
        }
    }

    /// <summary>
    /// Whether the slot holds a card that can open.
    /// </summary>
    public bool canUnfold;
    [NonSerialized] public GridPrefab prefabList;

    /// <summary>
    /// The card's object in the grid: the cell.
    /// </summary>
    public GameObject card_GO { get { return gameObject; } }

    /// <summary>
    /// A picked card shows its selected mark.
    /// </summary>
    public bool IsSelected
    {
        set { addOn.selected_GO.SetActive(value); }
    }

    public void Selected()
    {
        IsSelected = true;
    }

    /// <summary>
    /// A locked card can't be picked, and shows dimmed.
    /// </summary>
    public void SetLock(bool isLocked)
    {
        canSelect = !isLocked;
        Dim(isLocked);
    }

    /// <summary>
    /// Sets data when first called and setup the icon to the correct status. (lock/hp bar and such)
    /// Note that if its the same datatype, it won't do anything, and will not refresh. And if refresh is needed, will need to call Setup().
    /// </summary>
    /// <param name="data">MonsterData or CardData</param>
    public override void Init(System.Object data)
    {
        // The data must be a DataCardIcon; anything else makes this cast throw.
        DataCardIcon _dci = (DataCardIcon)data;

        if (this.data != null)
        {
            DataCardIcon _lastDci = (DataCardIcon)this.data;
            // Same type and same card reference means nothing is rebuilt. Setup clears the stored
            // data first, so it rebuilds.
            if (_lastDci.type == _dci.type && _lastDci.card == _dci.card)
                return;
        }

        this.data = _dci;
        this._dci = _dci;

        switch (_dci.type)
        {
            case DataCardIcon.Type.MONSTER_CARD:
                {
                    // Only the dex id is used, so a fresh card is built and the level set on the
                    // passed card is not read.
                    int monsterId = _dci.card.dexId;

                    if (_menuIcon != null) _menuIcon.gameObject.SetActive(false);
                    _SetupCardIcon(monsterId);
                }
                break;
            case DataCardIcon.Type.UNSEEN:
                {
                    // Any existing card icon is hidden; a card set up later takes its place.
                    if (_cardIcon != null) _cardIcon.gameObject.SetActive(false);
                    _SetupMenuIcon(MenuIcon.IconType.CARD_NOT_SEEN);
                }
                break;

            case DataCardIcon.Type.REMOVE:
                {
                    if (_cardIcon != null) _cardIcon.gameObject.SetActive(false);
                    _SetupMenuIcon(MenuIcon.IconType.MENU_REMOVE);
                }
                break;

            case DataCardIcon.Type.ADD:
                {
                    if (_cardIcon != null) _cardIcon.gameObject.SetActive(false);
                    _SetupMenuIcon(MenuIcon.IconType.MENU_ADD);
                }
                break;

            case DataCardIcon.Type.NONE:
                {
                    if (_cardIcon != null) _cardIcon.gameObject.SetActive(false);
                    if (_menuIcon != null) _menuIcon.gameObject.SetActive(false);
                }
                break;

            // Every other type, including GROUP, GALLERY and FAKE_MONSTER_CARD, is set up from the
            // passed card.
            default:
                {
                    if (_menuIcon != null) _menuIcon.gameObject.SetActive(false);
                    _SetupCardIcon(_dci.card);
                }
                break;
        }
    }

    /// <summary>
    /// Refresh the icon with the current data
    /// </summary>
    public override void Setup()
    {
        data = null;
        Init(_dci);
    }

    public override void Show()
    {
    }

    public override void Hide()
    {
    }

    /// <summary>
    /// Transparents the background
    /// </summary>
    /// <param name="isTransparent">If set to <c>true</c> hide.</param>
    public void Transparent(bool isTransparent)
    {
        // Needs a card icon to exist; for ADD, REMOVE, UNSEEN and NONE cells it may not have been
        // created.
        _cardIcon.SetTransparent(isTransparent);
    }

    /// <summary>
    /// Dim the icon
    /// </summary>
    /// <param name="isDim">If set to <c>true</c> Dim.</param>
    public void Dim(bool isDim)
    {
        _cardIcon.SetDarken(isDim);
    }

    public void ShowRace(bool show = true)
    {
        addOn.race_Sprite.gameObject.SetActive(show);
    }

    public void SetBotText(string text)
    {
        addOn.BotText_TC.text = text;
    }

    public void SetBotText(BotTextType type)
    {
        switch (type)
        {
            // The bot text methods read _card, which is set only in the _SetupCardIcon overloads.
            case BotTextType.LEVEL: addOn.BotText_TC.text = SFUIUtils.GetMonsterTextLevel(_card.level, _card.maxLevel); break;
            case BotTextType.HP: addOn.BotText_TC.text = Language.Get("$1_HP_VALUE", _card.totalHp); break;
            case BotTextType.ATTACK: addOn.BotText_TC.text = Language.Get("$1_ATTACK_VALUE", _card.totalAtk); break;
            case BotTextType.RECOVER: addOn.BotText_TC.text = Language.Get("$1_RECOVER_VALUE", _card.totalRcv); break;
            case BotTextType.SELL_COIN: addOn.BotText_TC.text = Language.Get("$1_COINS", _card.sellPrice); break;
            case BotTextType.MERGE_EXP:
                int accumExp = _card.exp;
                // At max level the accumulated experience is shown in place of the current-level
                // experience.
                if (_card.level == _card.maxLevel) accumExp = _card.accumExp;
                addOn.BotText_TC.text = Language.Get("$1_EXP_VALUE", accumExp);
                break;
        }
    }

    public void SetMidText(MidTextType type)
    {
        switch (type)
        {
            case MidTextType.CD:
                {
                    // Does nothing without a card or without a skill, so the mid text keeps
                    // whatever it showed before.
                    if (_card == null) return;
                    if (_card.alreadyHaveSkill == false) return;

                    addOn.midText_TC.text = _card.skill.active_CD;
                }
                break;
        }
    }
    #endregion
    
    #region Private

    public CardIcon _cardIcon;
    MenuIcon _menuIcon;
    public GameObject container_GO;

    /// <summary>
    /// Set the icon to be selectable (if your in selection mode)
    /// </summary>
    public bool canSelect;
    public GameObject rareEffect_GO;

    //For Initialize & Interface with GridView.Setup()
    DataCardIcon _dci;
    Card _card;

    /// <summary>
    /// A white list holding only NONE.
    /// </summary>
    ViewIndex[] _viewsWhiteList = new ViewIndex[] { ViewIndex.None };

    // Include initialize and update ribbontext function. Only card type will call this function.
    void _SetupCardIcon(int monsterId)
    {
        // Creates a new icon on every call, in place of the one that already exists.
        if (_cardIcon != null) Destroy(_cardIcon.gameObject);
        _cardIcon = CardIcon.Create(GridViewType.GRIDVIEW, monsterId, container_GO);
        // The local card comes only from the monster id, so its level and stats are the defaults
        // from the Card constructor.
        _card = new Card(monsterId, false);

        canSelect = true;

        SetBotText(BotTextType.LEVEL);
    }

    void _SetupCardIcon(Card card)
    {
        if (_cardIcon != null) Destroy(_cardIcon.gameObject);
        _cardIcon = CardIcon.Create(GridViewType.GRIDVIEW, card, container_GO);

        _card = card;
        canSelect = true;
        SetBotText(BotTextType.LEVEL);

        // The init action runs last, so its text overrides the LEVEL text set above. Monster-id
        // cells never run it.
        if (_dci.initAction != null)
            _dci.initAction(_dci, this);
    }

    void _SetupMenuIcon(MenuIcon.IconType menuIconType)
    {
        if (_menuIcon != null) Destroy(_menuIcon.gameObject);
        _menuIcon = MenuIcon.Create(GridViewType.GRIDVIEW, menuIconType, container_GO);
    }

    public void Reset()
    {
        // Clearing data stops the next Init from taking the same-data shortcut.
        data = null;
        canSelect = false;
    }
    #endregion
}
