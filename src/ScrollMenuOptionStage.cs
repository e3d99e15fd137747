/*
 * Fills one stage row from a Stage. _Init first adds a stone sprite cloned from a prefab, then
 * sets the title and status, picks the access and status sprites, and sets the bonus text and
 * icons. Last, it sets a time limit, which starts a GUI update coroutine. The status sprite is
 * hidden for a stage that is not cleared and whose stone is new. Stones are laid out left to
 * right, each advancing the next x by its scaled width.
 */
using UnityEngine;
using System;

public partial class ScrollMenuOptionStage : ScrollMenuOption
{
	#region text content
    public TextContent title_TC;
    public TextContent bonus_TC;
    public TextContent timtLimit_TC;
	/// <summary>
	/// Background boxes for the bonus line and the time-left line.
	/// </summary>
	public GameObject bonusConcaveBox_Sprite, timeLeftConcaveBox_Sprite;
    
    #endregion

    #region public fixed

    // =================================================
    // public fixed variables
    public tk2dSprite canAccess_Sprite;
    public tk2dSprite status_Sprite;
    /// <summary>
    /// The status sprite names: one for NEW, one for CLEAR, and one for any other status.
    /// </summary>
    public string new_SpriteName, clear_SpriteName, extra_SpriteName;
    #endregion

    /// <summary>
    /// Parent of the cloned stone sprites.
    /// </summary>
    public Transform stoneLessContainer_T;
    string _title;

    /// <summary>
    /// The bonus item's container, icon and count, set up in the inspector.
    /// </summary>
    [Serializable]
    public class Item
    {
        public GameObject container_GO;
        public tk2dSprite icon_Sprite;
        public TextContent count_TC;
    }
    public Item item;
    /// <summary>
    /// Shown for stamina and item bonuses.
    /// </summary>
    public GameObject giftIcon_GO;

    #region private
    /// <summary>
    /// Set through timeLimitHour, which also starts the GUI update.
    /// </summary>
    TimeSpan _timeLimitHour;
    string _timeLimitText;
    Stage stage;
    Icon rankingIcon;
    /// <summary>
    /// The x where the next stone goes, advanced by each stone added.
    /// </summary>
    float stoneLessX;
    public GameObject stoneLessSpritePrefab;
    #endregion

    #region public property
    public string title
    {
        set
        {
            _title = value.ToString();
            title_TC.text = value;
        }
    }

    public bool isLocked
    {
        set
        {
        }
    }

    public Status status
    {
        set
        {
            // Hidden while it is moved, then shown for every status; only EXTRA moves it, to (0,
            // 0.9).
            item.container_GO.SetActive(false);
            switch (value)
            {
                case Status.NONE:
                    break;
                case Status.NEW:
                    break;
                case Status.CLEAR:
                    break;
                case Status.EXTRA:
                    item.container_GO.transform.localPosition = new Vector2(0, 0.9f);
                    break;
                default:
                    break;
            }
            item.container_GO.SetActive(true);
        }
    }

    public Stage.BonusType bonusType
    {
        set
        {
            // NONE shows zero bonus waves. STAMINA shows the stamina label and the gift icon. ITEM
            // reads the item type from the item sprite's userData, which must hold an
            // ItemDataMaster.Type before this runs. Any other value changes nothing.
            switch (value)
            {
                case Stage.BonusType.NONE:
                    bonus_TC.text = Language.Get("BONUS_WAVES", 0);
                    break;
                case Stage.BonusType.STAMINA:
                    bonus_TC.text = Language.Get("STAMINA2_SHORT");
                    giftIcon_GO.SetActive(true);
                    break;
                case Stage.BonusType.ITEM:
                    // An item type outside these four leaves the bonus text as it was, but the
                    // sprite and count below are still set.
                    switch((ItemDataMaster.Type)item.icon_Sprite.userData)
                    {
                        case ItemDataMaster.Type.EXP:
                            bonus_TC.text = Language.Get("BONUS_ITEM_TYPE", Language.Get("E"));
                            break;
                        case ItemDataMaster.Type.HP:
                            bonus_TC.text = Language.Get("BONUS_ITEM_TYPE", Language.Get("H"));
                            break;
                        case ItemDataMaster.Type.ATTACK:
                            bonus_TC.text = Language.Get("BONUS_ITEM_TYPE", Language.Get("A"));
                            break;
                        case ItemDataMaster.Type.RECOVER:
                            bonus_TC.text = Language.Get("BONUS_ITEM_TYPE", Language.Get("D"));
                            break;
                    }
                    // The sprite name joins a fixed prefix with the image of that item type's
                    // master.
                    item.icon_Sprite.spriteName = "item_" + "icon" + ItemDataMaster.Set((ItemDataMaster.Type)item.icon_Sprite.userData).image;
                    // Shows "x" followed by the item master lookup for the same type id, converted
                    // to text.
                    item.count_TC.text = "x" + Singleton.dataStore.m_data.GetItemMaster((int)item.icon_Sprite.userData);
                    giftIcon_GO.SetActive(true);
                    break;
            }
        }
    }

    public TimeSpan timeLimitHour
    {
        set
        {
            // Each set starts another UpdateGUI coroutine; earlier ones are not stopped here.
            _timeLimitHour = value;

            StartCoroutine(UpdateGUI());
        }
    }
    #endregion

    #region public static

    public enum Status
    {
        NONE = 0,
        NEW = 1,
        CLEAR = 2,
        EXTRA = 3
    }
    #endregion

    #region INTERFACE
    protected override void _Init()
    {
		// The name is longer than one character, so a stone is always added.
		_AddStone("I0");

        stoneLessX = stoneLessSpritePrefab.transform.localPosition.x;

        stage = (Stage)data;
        
        title = stage.stageId.ToString();
        
        isLocked = stage.isLocked;
        
        status = stage.status;

        // A cleared stage always shows its status sprite; otherwise the sprite is hidden when the
        // stone is new.
        if (stage.status == Status.CLEAR)
        {
            canAccess_Sprite.spriteName = "--";
            status_Sprite.spriteName = clear_SpriteName;
            status_Sprite.gameObject.SetActive(true);
        }
        else
        {
            canAccess_Sprite.spriteName = stage.canAccess ? "by" : "br";
            status_Sprite.spriteName = stage.status == Status.NEW ? new_SpriteName : extra_SpriteName;
            status_Sprite.gameObject.SetActive(!stage.isNewStone);
        }

        bonusType = (Stage.BonusType)stage.bonusType;
        timeLimitHour = stage.timeLimitHour;

        // Kept from the stage for later use by this row.
        rankingIcon = stage.myRank;
    }

	private void _AddStone(string spriteName)
	{
		// Names of one character or fewer add nothing.
		if (spriteName.Length > 1) {
			GameObject stone = Instantiate (stoneLessSpritePrefab);
			stone.transform.parent = stoneLessContainer_T;
            // Placed at the current next-stone x, at y 7.85 and z -2.
            stone.transform.localPosition = new Vector3(stoneLessX, 7.85f, -2f);

			tk2dSprite stoneSprite = stone.GetComponent<tk2dSprite> ();
			stoneSprite.spriteName = spriteName;
            stoneSprite.gameObject.SetActive(true);

            // Advances by scale times bounds width: a scale of 1.2 and a width of 20 move the next
            // stone 24 to the right.
            stoneLessX += stoneSprite.scale.x * stoneSprite.GetBounds().size.x;
		}
	}
    #endregion
}
