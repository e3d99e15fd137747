using System.Collections;

public partial class SevenDayRewardSortByDay : IComparer
{
}
