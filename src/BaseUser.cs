using System;
using System.Collections.Generic;
using GameJSON;

public class BaseUser
{
    public int uid;
    public string name;
    public string locale;
    private int _level;
    public int attribute;
    public int helperCardId;
    public Inventory inventory;
    private Card _helperCard;
    public DateTime lastlogin;
    public int totalFriends;
    public int friendsCapacity;
    private static Dictionary<string, int> ATTRIBUTE_DICT = new Dictionary<string, int>
    {
        {"water", 1},
        {"fire", 2},
        {"earth", 3},
        {"light", 4},
        {"dark", 5},
        {"heart", 6}
    };

    public BaseUser()
    {
    }

    public int level
    {
        set {}
    }

    public void SetInfo(GameJSON.BaseUser user)
    {
    }

    public void SetInfo(string[] user)
    {
    }

    public void SetCards(GameJSON.Card[] _cards)
    {
    }

    public void SetCards(string[] _cards)
    {
    }

    public void SetItems(string[] _items)
    {
    }
}
