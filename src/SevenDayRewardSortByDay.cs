using System.Collections;

public partial class SevenDayRewardSortByDay : IComparer
{
	/// <summary>
	/// Orders two of the calendar's days by their day number.
	/// </summary>
	public int Compare(object x, object y)
	{
		return ((GameJSON.SevenDaysListData.Day)x).day.CompareTo(((GameJSON.SevenDaysListData.Day)y).day);
	}
}
