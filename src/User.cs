/*
 * A player's full state: BaseUser's profile plus exp, stamina, coins, diamonds, friends, teams and
 * flags, all filled from the server's JSON by SetInfo. Stamina and diamonds live in
 * GameDynamicData, and the properties here read and write through to it. SetInfo fills the cards
 * before the teams, because teams refer to cards by id.
 */
using System.Collections.Generic;
using GameJSON;
using ICSharpCode.SharpZipLib.BZip2;
using System;

public class User : BaseUser
{
    public User(BaseJson json)
    {
        // The JSON's user object goes through SetInfo, which fills everything.
        SetInfo(json.user);
    }

    private int exp;
    public int maxStamina;
    private int _currentStamina;
    public DateTime lastStaminaRecharge;
    public int coin;
    private int _diamond;
    public int friendPoint;
    public List<Helper> friends;
    public List<Helper> friendRequests;
    private int _inventoryCapacity;
    public Team[] teams;
    public int teamSize;
    public int teamRoom;
    public int timeZone;
    private int _totalDraw;
    private string _session;
    public Dictionary<string, int> items;
    private Team[] teamsBackUp;

    public bool banned;
    public bool newRewardIcon;
    public bool newMissionIcon;
    public bool newShopIcon;
    public bool firstRewardClaimed;

    public int newFriend;
    public int newFriendRequest;
    public int newReward;
    public int dailyUpdateExpire;

    /// The exp gathered towards the next level.
    public int accumulativeLevelExp
    {
        get { return exp; }
        set { exp = value; }
    }

    /// The stamina the game recharges (GameDynamicData's) is the player's.
    public int currentStamina
    {
        // Reads GameDynamicData rather than _currentStamina, so a change made there shows here.
        get { return GameDynamicData.data.userInfo.stamina; }
        set
        {
            _currentStamina = value;
            GameDynamicData.data.userInfo.stamina = value;
        }
    }

    /// The diamonds the game adds to (GameDynamicData's) are the player's.
    public int diamond
    {
        // Same pattern: the value is GameDynamicData's battle diamonds.
        get { return GameDynamicData.data.battle.diamonds; }
        set
        {
            _diamond = value;
            GameDynamicData.data.battle.diamonds = value;
        }
    }

    public int inventoryCapacity
    {
        get { return _inventoryCapacity; }
        set
        {
            _inventoryCapacity = value;
            // Keeps the inventory's own capacity in step.
            inventory.SetCapacity(value);
        }
    }

    public String session
    {
        get { return _session; }
        set { _session = value; }
    }

    public int newSlot
    {
        set {}
    }

    private int totalDraw
    {
        set { _totalDraw = value; }
    }

    public void ResetTeam()
    {
    }

    public void SetInfo(GameJSON.User user)
    {
        // Profile fields are filled first.
        base.SetInfo(user);
        accumulativeLevelExp = user.exp;
        maxStamina = user.maxStamina;
        // GameDynamicData gets the max stamina too, next to the current stamina that the property
        // writes.
        GameDynamicData.data.userInfo.maxStamina = user.maxStamina;
        currentStamina = user.currentStamina;
        // Stored twice: as a UTC DateTime here, and as raw Unix seconds in GameDynamicData.
        lastStaminaRecharge = DateTimeOffset.FromUnixTimeSeconds(user.lastStaminaRecharge).UtcDateTime;
        GameDynamicData.data.userInfo.staminaRechargeTime = user.lastStaminaRecharge;
        coin = user.coin;
        diamond = user.diamond;
        friendPoint = user.friendPoint;
        inventoryCapacity = user.inventoryCapacity;
        teamSize = user.teamSize;
        teamRoom = user.teamRoom;
        timeZone = user.timeZone;
        totalDraw = user.totalDraw;
        session = user.session;
        // The cards must be in the inventory before the teams below look them up.
        SetCards(user.cards ?? new GameJSON.Card[0]);
        SetItems(user.items ?? new string[0]);
        // This is the same dictionary as inventory.items, not a copy, so later SetItems calls,
        // which clear and refill it, show here too.
        items = inventory.items;

        // Each team lists card ids by position; 0 leaves the position empty.
        int[][] teamCardIds = user.teams ?? new int[0][];
        teams = new Team[teamCardIds.Length];
        for (int i = 0; i < teamCardIds.Length; i++)
        {
            teams[i] = new Team();
            teams[i].index = i;
            for (int pos = 0; pos < teamCardIds[i].Length; pos++)
            {
                // For [12, 0, 7], position 1 stays empty and cards 12 and 7 go to keys 0 and 2; an
                // id missing from the inventory throws KeyNotFoundException.
                if (teamCardIds[i][pos] != 0)
                    teams[i].cards[pos] = inventory.cards[teamCardIds[i][pos]];
            }
        }

        // Friends and requests are rebuilt on every call, and null arrays give empty lists.
        friends = new List<Helper>();
        foreach (GameJSON.Helper friend in user.friends ?? new GameJSON.Helper[0])
            friends.Add(new Helper(friend));
        friendRequests = new List<Helper>();
        foreach (GameJSON.Helper request in user.friendRequests ?? new GameJSON.Helper[0])
            friendRequests.Add(new Helper(request));

        banned = user.banned;
        newRewardIcon = user.newRewardIcon;
        newMissionIcon = user.newMissionIcon;
        newShopIcon = user.newShopIcon;
        firstRewardClaimed = user.firstRewardClaimed;
        newFriend = user.newFriend;
        newFriendRequest = user.newFriendRequest;
        newReward = user.newReward;
        dailyUpdateExpire = user.dailyUpdateExpire;
    }
}
