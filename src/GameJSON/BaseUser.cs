namespace GameJSON
{
    /// What any player shows others: name, level, attribute by name and the helper card.
    public class BaseUser
    {
        public int uid;
        public string name;
        public string locale;
        public int level;
        public string attribute;
        public Card helperCard;
        public long lastlogin;
        public int totalFriends;
        public int friendsCapacity;
    }
}
