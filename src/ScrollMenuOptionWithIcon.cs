/*
 * Fills a menu row with a title, a bonus line and a menu icon from a Content record. It adds a
 * badge when the content carries a count or a message, and a count above 0 takes precedence over a
 * message. The bonus concave shows only for non-empty bonus text. Each _Init creates a new badge
 * and icon under this row.
 */
using UnityEngine;

public class ScrollMenuOptionWithIcon : ScrollMenuOption
{
    public TextContent title_TC;
    public TextContent bonus_TC;
    public GameObject bonusConcave_GO;

    Badge badge;
    MenuIcon menuIcon;
    Content _content;

    #region inner class for passing data to constructor
    public class Content
    {
        public string title;
        public MenuIcon.IconType iconType;
        public bool isSpecial;
        /// <summary>
        /// A count above 0 makes a numbered badge.
        /// </summary>
        public int badgeCount = 0;
        public Game.Bonus bonus;
        public string badgeMsg;
        public Content(string title, MenuIcon.IconType iconType, bool isSpecial = false, int badgeCount = 0)
        {
            this.title = title;
            this.iconType = iconType;
            this.isSpecial = isSpecial;
            this.badgeCount = badgeCount;
        }
        public Content(string title, MenuIcon.IconType iconType, Game.Bonus bonus, bool isSpecial = false, int badgeCount = 0)
        {
            this.title = title;
            this.iconType = iconType;
            this.isSpecial = isSpecial;
            this.badgeCount = badgeCount;
            this.bonus = bonus;
        }
        /// <summary>
        /// An empty badge string leaves badgeMsg null, so no message badge is made.
        /// </summary>
        public Content(string title, MenuIcon.IconType iconType, bool isSpecial = false, string badgeString = "")
        {
            this.title = title;
            this.iconType = iconType;
            this.isSpecial = isSpecial;
            if (badgeString.Length > 0)
                this.badgeMsg = badgeString;
        }
        public Content(string title, MenuIcon.IconType iconType, Game.Bonus bonus, bool isSpecial = false, string badgeString = "")
        {
            this.title = title;
            this.iconType = iconType;
            this.isSpecial = isSpecial;
            if (badgeString.Length > 0)
                this.badgeMsg = badgeString;
            this.bonus = bonus;
        }
    }
    #endregion

    #region property
    public string title
    {
        set
        {
            // Skipped when no title text component is assigned.
            if(title_TC != null)
            title_TC.text = value;
        }
    }

    public bool isSpecial
    {
        set
        {
        }
    }

    public string bonus
    {
        set
        {
            // An empty string only hides the concave; the old text stays behind it.
            if (value.Length > 0)
            {
                bonus_TC.text = value;
                bonusConcave_GO.SetActive(true);
            }
            else
            {
                bonusConcave_GO.SetActive(false);
            }
        }
    }

    #endregion 
    #region INITIALIZE
    protected override void _Init()
    {
        Content content = (Content)data;

        title = content.title;
        isSpecial = content.isSpecial;
        // A missing bonus becomes an empty string, which hides the concave.
        bonus = content.bonus != null ? content.bonus.bonusText : "";
        // Marks the concave's TextContent as UI on every init.
        bonusConcave_GO.GetComponent<TextContent>().isUI = true;
        // The count is checked first, so content with both a count and a message gets the numbered
        // badge.
        if (content.badgeCount > 0)
        {
            badge = Badge.Create(this.gameObject, content.badgeCount);
        }
        else if (content.badgeMsg != null)
        {
            badge = Badge.Create(this.gameObject, content.badgeMsg);
        }

        // Creates the icon from the content's icon type under this row.
        menuIcon = MenuIcon.Create(GridViewType.NONE, content.iconType, this.gameObject);
    }
    #endregion
}
