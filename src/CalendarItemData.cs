/*
 * A plain record of one calendar day, passed by Calendar_Prefab and ShowDetailDialog to
 * CalendarItem. itemState decides the dimming, rewardType decides whether Setup or SetupWithOutUrl
 * is used, and title is a key looked up through GameRes.
 */
using UnityEngine;

public class CalendarItemData
{
    public string heading;
    public string iconUrl;
    public Reward.Type rewardType;
	public CalendarItem.ITEM_STATE itemState;
	public bool isCurrentDay;

    public int rewardImageMonster;
    public int rewardValue;
    public int extraValue;

    public string title;
    public int currentDay;
	public bool isDimIcon;

    /// <summary>
    /// Every parameter except index has a default, so new CalendarItemData(n) gives a NONE state,
    /// zero values and empty strings.
    /// </summary>
    public CalendarItemData(int index,
        string heading = "",
        string iconUrl = "",
        Reward.Type  rewardType = Reward.Type .NONE,
        CalendarItem.ITEM_STATE itemState = CalendarItem.ITEM_STATE.NONE, 
        bool isCurrentDay = false,
        int rewardImageMonster = 0,
        int rewardValue = 0,
        int extraValue = 0,
        string title = "",
        int currentDay = 0
		) 
	{
        this.heading = heading;
        this.iconUrl = iconUrl;
        this.rewardType = rewardType;
        this.itemState = itemState;
        this.isCurrentDay = isCurrentDay;
        this.rewardImageMonster = rewardImageMonster;
        this.rewardValue = rewardValue;
        this.extraValue = extraValue;
        this.title = title;
        this.currentDay = currentDay;
    }

}
