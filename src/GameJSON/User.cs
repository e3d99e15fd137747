namespace GameJSON
{
    /// The signed-in player: resources, cards, items ("id,amount"), teams (card ids by position),
    /// friends and the flags of the menus.
    public class User : BaseUser
    {
        public int exp;
        public int maxStamina;
        public int currentStamina;
        /// The stamina's last recharge, in seconds of the game's clock (Game.timeInSeconds).
        public long lastStaminaRecharge;
        public int coin;
        public int diamond;
        public int friendPoint;
        public int inventoryCapacity;
        public int teamSize;
        public int teamRoom;
        public int timeZone;
        public int totalDraw;
        public string session;
        public Card[] cards;
        public string[] items;
        public int[][] teams;
        public Helper[] friends;
        public Helper[] friendRequests;
        public bool banned;
        public bool newRewardIcon;
        public bool newMissionIcon;
        public bool newShopIcon;
        public bool firstRewardClaimed;
        public int newFriend;
        public int newFriendRequest;
        public int newReward;
        public int dailyUpdateExpire;
    }
}
