/*
 * Shows one title in a menu row. _Init casts the data to a Content record and writes only its
 * title. The icon index, special flag and badge count are carried with it.
 */
using UnityEngine;

public class ScrollMenuOptionBasic : ScrollMenuOption
{
    public TextMesh title_TM;   // title in public for changing title later.

    #region inner class for passing data to constructor
    public class Content
    {
        public string title;
        public int iconIndex;
        public bool isSpecial;
        public int badgeCount;

        /// <summary>
        /// Leaves iconIndex and badgeCount at 0, not the -1 the other constructor uses by default.
        /// </summary>
        public Content(string title, bool isSpecial)
        {
            this.title = title;
            this.isSpecial = isSpecial;
        }
        /// <summary>
        /// By default there is no icon index (-1), the row is not special and there is no badge.
        /// </summary>
        public Content(string title, int iconIndex = -1, bool isSpecial = false, int badgeCount = 0)
        {
            this.title = title;
            this.iconIndex = iconIndex;
            this.isSpecial = isSpecial;
            this.badgeCount = badgeCount;
        }
    }
    #endregion

    #region INITIALIZE
    protected override void _Init()
    {
        Content content = (Content)data;

        title_TM.text = content.title;
    }
    #endregion
}
