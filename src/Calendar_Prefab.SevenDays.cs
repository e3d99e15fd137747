using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameJSON;

/// <summary>
/// The other half of Calendar_Prefab: the calendar in its dialog and its setup from the server's
/// days.
/// </summary>
public partial class Calendar_Prefab
{
	/// <summary>
	/// Shows the calendar in a dialog: its title, its message and its items, until its OK.
	/// </summary>
	public static void Show()
	{
		GameObject calendar_GO = Instantiate(Resources.Load<GameObject>("Prefabs/Calendar_Prefab"));
		Calendar_Prefab calendar = calendar_GO.GetComponent<Calendar_Prefab>();
		// The prefab's item templates carry a CalendarItem.
		calendar.itemTemplate = Instantiate(Resources.Load<GameObject>("CalendarItem"));
		calendar.superiorTemplate = Instantiate(Resources.Load<GameObject>("CalendarItem"));
		calendar.superiorTemplate.name = "superiorItem";
		calendar.showDetailDialog.itemTemplate = Instantiate(Resources.Load<GameObject>("CalendarItem"));
		calendar.showDetailDialog.itemTemplate.transform.parent = calendar.showDetailDialog.transform;

		DialogBuilder db = new DialogBuilder("", "");
		db.AddSubView(calendar_GO);
		db.AddButton("OK");
		db.Show();
		calendar.SetDialogBuilder(PopUpDialog.instance.transform);
		calendar.SetTitle("Daily sign-in");
		calendar.AddMessage("Sign in every day for seven days to collect each day's reward and the week's prize.");
		calendar.SetupCalendar();
	}

	/// <summary>
	/// Once the monsters are loaded, asks the server for the days; lays them out sorted by day
	/// with the superior item, marks the claimed days (today's with its animation) and lets a tap
	/// on an item open its detail.
	/// </summary>
	IEnumerator SetupFromServer()
	{
		while (!done && MonsterManager.Set == null)
			yield return null;

		SevenDaysListData data = null;
		ServerCom.GetSevenDays(answer => data = answer);
		while (data == null)
			yield return null;

		ArrayList days = new ArrayList(data.days);
		days.Sort(new SevenDayRewardSortByDay());
		List<CalendarItemData> itemData = new List<CalendarItemData>();
		foreach (SevenDaysListData.Day day in days)
			itemData.Add(_CreateItemData(day, data.claimedDays));

		_itemNetSize = itemWidth;
		_itemList = new List<CalendarItem>();
		SetupItems(itemData);
		AddSuperiorItem(_CreateItemData(data.superior, data.claimedDays));

		for (int i = 0; i < _itemList.Count; i++)
		{
			CalendarItem item = _itemList[i];
			item.button.name = "day" + ((SevenDaysListData.Day)days[i]).day;
			item.SetButton(dbObject, showDetailDialog);
			if (itemData[i].isCurrentDay)
				item.PlayCheckedAnimation();
		}
		showDetailDialog.gameObject.SetActive(false);

		if (onBannerReady != null)
			onBannerReady();
	}

	static CalendarItemData _CreateItemData(SevenDaysListData.Day day, int claimedDays)
	{
		bool claimed = day.day <= claimedDays;
		return new CalendarItemData(day.day, "Day " + day.day, "", (Reward.Type)day.rewardType,
			claimed ? CalendarItem.ITEM_STATE.ENABLE : CalendarItem.ITEM_STATE.DISABLE,
			day.day == claimedDays, 0, day.rewardValue, 0, day.title, claimedDays);
	}
}
