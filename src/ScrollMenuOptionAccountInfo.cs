/*
 * Fills an account row from a Content record: the name as title, the level as rank, the uid, and
 * the last login as a local date and time. The row's card icon gets a new Card built from the
 * monster id, with an init action that writes the skill cooldown text after the icon's own setup.
 */
using UnityEngine;
using System;

public class ScrollMenuOptionAccountInfo : ScrollMenuOption
{
    public TextContent title_TC;
    public TextContent rank_TC;
    public TextContent uid_TC;
    public TextContent lastPlay_TC;

    [HideInInspector]
    public GridViewDataCardIcon _cardIcon;

    #region inner class for this data
    /// <summary>
    /// The record the row's data must be; _Init casts data to it.
    /// </summary>
    public class Content
    {
        public int monsterId;
        public int uid;
        public string name;
        public int level;
        public DateTime lastLogin;

        public Content(int uid, string name, int level, int monsterId, DateTime lastLogin)
        {
            this.uid = uid;
            this.name = name;
            this.level = level;
            this.monsterId = monsterId;
            this.lastLogin = lastLogin;
        }
    }
    #endregion

    #region public property

    /// <summary>
    /// Sets the title.
    /// </summary>
    public string title
    {
        set { title_TC.text = value; }
    }

    public int rank
    {
        set { rank_TC.text = value.ToString(); }
    }

    public string uid
    {
        set { uid_TC.text = value; }
    }

    public string lastPlay
    {
        set { lastPlay_TC.text = value; }
    }

    #endregion

    #region public methods
    protected override void _Init()
    {
        Content data = (Content)this.data;              // Initialize public data
        
        title = data.name;                              // Modify content
        rank = data.level;
        uid = data.uid.ToString();
        // Converts the login to local time and formats the same value twice: {0:d} gives the short
        // date and {0:t} the short time, in the current culture, on two lines.
        lastPlay = String.Format("{0:d}\n{0:t}", data.lastLogin.ToLocalTime());

        DataCardIcon cardData = new DataCardIcon(new Card(data.monsterId));
        // The icon runs this action after writing its level text, so the cooldown is added to a
        // finished icon.
        cardData.SetInitAction((_data, _prefab) =>
        {
            _prefab.SetMidText(GridViewDataCardIcon.MidTextType.CD);
        });
        _cardIcon.Init(cardData);
        // Setup builds the icon again from the data Init stored.
        _cardIcon.Setup();
    }
    #endregion
}
