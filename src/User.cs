using System.Collections.Generic;
using GameJSON;
using ICSharpCode.SharpZipLib.BZip2;
using System;
using GameDataEditor;

public class User : BaseUser
{
    public User(BaseJson json)
    {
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

    public int accumulativeLevelExp
    {
        set {}
    }

    public int currentStamina
    {
        set {}
    }

    public int diamond
    {
        set {}
    }

    public int inventoryCapacity
    {
        set {}
    }

    public String session
    {
        set {}
    }

    public int newSlot
    {
        set {}
    }

    private int totalDraw
    {
        set {}
    }

    public void ResetTeam()
    {
    }

    public void SetInfo(GameJSON.User user)
    {
    }
}
