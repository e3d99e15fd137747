/*
 * Fills one helper, friend or friend-request row from a Content record that wraps a Helper. _Init
 * shows a platform icon when the helper's last platform maps to a sprite name. It shows a
 * new-message badge for a friend or helper linked to a social friend with unread messages. It then
 * sets the title, rank, anonymity and friend points by row type. The helper's card goes to the
 * card icon with an init action that writes the star text, cooldown and race, and dims the card
 * for requests.
 */
using UnityEngine;
using System;
using TOS;

public class ScrollMenuOptionHelper : ScrollMenuOption 
{
	public TextContent title_TC;
	public TextContent rank_TC;
	public TextContent anonymous_TC;
	public TextContent friendPoint_TC;
    public TextContent rentalCardExpireTime_TC;
    public tk2dSprite platformIcon;
    /// <summary>
    /// Starts at int.MinValue until the anonymous setter stores a value.
    /// </summary>
    private int _anonymous = int.MinValue;
	public int used = 0;
	public Content.Type type = Content.Type.FRIEND;

	[HideInInspector]
	public GridViewDataCardIcon _cardIcon;


    public GameObject newMessageBadge;

	#region inner class for passing data to constructor
	public class Content   
	{
		public Helper helper;
		public SortType sortType;
		public Type type;
        public bool enableSocialPlatformFeatures;
        public Content(Helper helper, SortType sortType, Type type, bool enableSocialPlatformFeatures = false)
        {
			this.helper = helper;
			this.sortType = sortType;
			this.type = type;
            this.enableSocialPlatformFeatures = enableSocialPlatformFeatures;
        }

		public enum Type
		{
			FRIEND,
			HELPER,
			REQUEST,
		};
	}
	#endregion
	#region public property
	public string title
	{
		set
		{			
			title_TC.text = value;		
		}
	}

	public int rank
	{
		set 
		{			
			rank_TC.text = value.ToString(); 
		}
	}

    public int friendPoint
	{
		set 
		{			
			friendPoint_TC.text = value.ToString(); 
		}
	}

	public string lastPlay
	{
		set 
		{
		}
	}
	
	public int anonymous
	{
		set 
		{
			_anonymous = value;

			// Any value above 0 shows "Hide"; 0 or below shows "Show". HELPER and FRIEND rows
			// always pass 0.
			anonymous_TC.text = (_anonymous > 0) ? "Hide" : "Show";
		}

	}
    public bool isSpecial
    {
        set
        {
        }
    }
	#endregion

	#region public methods
	protected override void _Init()
	{			
		Content data = (Content)this.data;

        // Hidden first, so a reused row doesn't keep a badge from an earlier helper.
        newMessageBadge.SetActive(false);

        // A null or empty sprite name means no platform icon, and the stored sprite name is
        // cleared as well.
        string platformIconSprite = SocialPlatform.AccessPlatform(data.helper.lastPlatformId);
        if (!string.IsNullOrEmpty(platformIconSprite))
        {
            platformIcon.spriteName = platformIconSprite;
            // The platform icon is scaled to 0.8 in x and y.
            platformIcon.scale = new Vector3(0.8f, 0.8f, 1.0f);
            platformIcon.gameObject.SetActive(true);
        }
        else
        {
            platformIcon.spriteName = "";
            platformIcon.gameObject.SetActive(false);
        }

        if(data.type == Content.Type.HELPER || data.type == Content.Type.FRIEND)
        {
            // Only ids above 0 are looked up; a null entry leaves the badge hidden.
            if(data.helper.socialFriendId > 0)
            {
                var socialFriend = GameData.GlobalFriends[data.helper.socialFriendId];
                if(socialFriend != null)
                {
                    newMessageBadge.SetActive(socialFriend.new_message_badge_count > 0);
                }
            }
        }

        // A REQUEST row uses the user name as its title and shows the helper's real anonymity. A
        // HELPER row uses the user name. A FRIEND row uses the friend alias and also sets friend
        // points, which the other types leave untouched.
        switch (data.type)
        {
            case Content.Type.REQUEST:		//REQUEST
                title = data.helper.userName;
                rank = data.helper.rank;
                anonymous = data.helper.anonymous;
                break;
            case Content.Type.HELPER:		//HELPER
                title = data.helper.userName;
                rank = data.helper.rank;
                anonymous = 0;
                break;
            case Content.Type.FRIEND:		//FRIEND
                title = data.helper.friendAlias;
                rank = data.helper.rank;
                anonymous = 0;
                friendPoint = data.helper.friendPoint;
                break;
            default:
                break;
        }

        isSpecial = data.helper.isSubstitute;

        // The icon writes its level text before running the init action, so the star text replaces
        // the level.
        DataCardIcon cardData = new DataCardIcon(data.helper.card);
        cardData.SetInitAction((_data, _prefab) =>
             {
                 _prefab.SetBotText(Language.Get("$1_STAR", data.helper.card.arousal));      //set bot text to star
                 _prefab.SetMidText(GridViewDataCardIcon.MidTextType.CD);                    //set mid text to skill

                 // Only requests are dimmed; helpers and friends keep the normal look.
                 if (data.type == Content.Type.REQUEST)
                 {
                     _prefab.Dim(true);
                 }

                 _prefab.ShowRace();
             });
        // Init skips rebuilding when the icon already shows the same card object with the same
        // type, and the init action then does not run either.
        _cardIcon.Init(cardData);
	}
    #endregion

    private void SetupTutorial()
    {
    }

    private void OnDestroy()
    {
    }
}
