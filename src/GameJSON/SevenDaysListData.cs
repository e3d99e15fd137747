using System.Collections.Generic;

namespace GameJSON
{
    /// The seven-day sign-in calendar as the server sends it: the seven days' rewards, the
    /// superior one (the seventh day's extra) and how many days are claimed.
    public class SevenDaysListData : BaseJson
    {
        public List<Day> days;
        public Day superior;
        public int claimedDays;

        public class Day
        {
            public int day;
            public int rewardType;
            public int rewardValue;
            public string title;
        }
    }
}
