using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This data can be used by every ScrollMenu to define options of menu.
/// </summary>
public class ScrollMenuOptionData
{
    public readonly string title;      
    public readonly ActionId actionId; //The enum we defined for all action of Menu.
    /// <summary>
    /// Stays null until the first sub-option is added.
    /// </summary>
    public List<ScrollMenuOptionData> subScrollMenuOptionData;

    public ScrollMenuOptionData(string title,ActionId actionId)
    {
        this.title = title;
        this.actionId = actionId;
    }

    public void addSubToolsOption(ScrollMenuOptionData scrollMenuOptionData)
    {
        if(subScrollMenuOptionData == null)
        {
            // Created on first use, so options without children keep no list.
            subScrollMenuOptionData = new List<ScrollMenuOptionData>();
        }
        subScrollMenuOptionData.Add(scrollMenuOptionData);
    }

    /// <summary>
    /// Values are grouped by menu in blocks of about a thousand; NONE is 0.
    /// </summary>
    public enum ActionId
    {
        // ToolsMenu - NEWS(id : 1000 ~ 1010)
        NEWS = 1001, // To do a action (ScrollMenuOption.clicked). 
        CARDS_COLLECTION = 1002, // in future.
        GAME_CENTER = 1003, // want to native GameCenter
        SETTING = 1004, // If we actually need a config page.
        GUIDES = 1005, // Guides menu
        SIGN_OUT = 1006, // Sign out Facebook 
        OFFICAL_SITE = 1007, // For opining TOS webpage in official Site.
        USERNAME_CHANGE = 1008,
        THANKS = 1009,
        CREDITS = 1010,

        // _FriendListMenu - FRIEND_LIST(id : 2000 ~ 2010)
        FRIEND_LIST = 2001,
        MY_UID = 2002,
        MESSAGE_BOX = 2003,
        SEND_MESSAGE = 2004,

        // _ShopMenu - USE_CASH (CAST & STORE is pased to Parent Menu as a Send)(id : 3000 ~ 3010)
        CAST_STORE = 3001,
        STAMINA_RECOVERY = 3002,
        ENHANCE_INVENTORY = 3003,

        // None - FB_CONNECT && SIGN_OUT(id : 4000 ~ 4010)
        FRIENDS_BONUS = 4001,
        GASHAPON = 4002,

        // _FormationMenu - FORMATION
        TEAM_SETTING = 5001,

        // _CardEnchaceMenu
        POWER_UP = 5002,

        // _RankUpMenu
        EVOLUTION = 5003,

        // _SellCardMenu
        SELLING = 5004,

        // InventoryViewController
        BOX = 5005,

        // EquipUpgradeView
        MODIFY_MONSTER = 5006,
        MONSTER_STATUS = 5007,  // CardDetailViewController
        BACK = 5008,            // EquipUpgradeView
        SET_FAVOURITY = 5009,   // CardDetailViewController

        NONE = 0                //default
    };
}
