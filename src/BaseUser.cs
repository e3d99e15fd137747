/*
 * Holds a player's profile, cards and item amounts, filled from server JSON by SetInfo, SetCards
 * and SetItems. Helper, RankingUser and User extend it and call its SetInfo first.
 */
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
    /// <summary>
    /// Maps the server's attribute names to the numbers 1 to 6 that attribute stores.
    /// </summary>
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
        // The inventory starts with capacity 0; User.inventoryCapacity sets it later.
        inventory = new Inventory(0);
    }

    public int level
    {
        get { return _level; }
        set { _level = value; }
    }

    public Card helperCard
    {
        get { return _helperCard; }
    }

    /// <summary>
    /// The player's rank, shown beside their name: their level.
    /// </summary>
    public int rank
    {
        get { return level; }
    }

    public string nickname
    {
        get { return name; }
    }

    /// <summary>
    /// The social accounts the user signs in with: the player's own; none known of others.
    /// </summary>
    public string[] availableSocialTypes
    {
        // This is a reference check: only the object held in ServerCom.user gets its account's
        // social type, lowercased, and any other user gets an empty array.
        get { return this == ServerCom.user ? new[] { AccountManager.GetSocialType().ToLower() } : new string[0]; }
    }

    public void SetInfo(GameJSON.BaseUser user)
    {
        uid = user.uid;
        name = user.name;
        locale = user.locale;
        level = user.level;
        // An unknown name sets attribute to 0, because TryGetValue writes the default on a miss; a
        // null name leaves the old value.
        if (user.attribute != null)
            ATTRIBUTE_DICT.TryGetValue(user.attribute, out attribute);
        // Without a helper card in the JSON, the previous card and its id stay.
        if (user.helperCard != null)
        {
            _helperCard = new Card(user.helperCard);
            helperCardId = _helperCard.cardId;
        }
        // The server sends seconds since the Unix epoch, which become a UTC DateTime.
        lastlogin = DateTimeOffset.FromUnixTimeSeconds(user.lastlogin).UtcDateTime;
        totalFriends = user.totalFriends;
        friendsCapacity = user.friendsCapacity;
    }

    public void SetInfo(string[] user)
    {
    }

    public void SetCards(GameJSON.Card[] _cards)
    {
        inventory.cards.Clear();
        // Cards are keyed by cardId, so a repeated id keeps the last card.
        foreach (GameJSON.Card card in _cards)
            inventory.cards[card.cardId] = new Card(card);
    }

    public void SetCards(string[] _cards)
    {
    }

    /// Each item is "id,amount".
    public void SetItems(string[] _items)
    {
        inventory.items.Clear();
        foreach (string item in _items)
        {
            // "5,3" stores 3 under "5", and a repeated id keeps the last amount; an entry without
            // a comma throws IndexOutOfRangeException, and a non-numeric amount throws
            // FormatException.
            string[] pair = item.Split(',');
            inventory.items[pair[0]] = int.Parse(pair[1]);
        }
    }
}
