namespace GameJSON
{
    /// A friend or a helper offered for a stage.
    public class Helper : BaseUser
    {
        public int rentalHelperExpireTime;
        public int anonymous;
        public int earnFriendPoint;
        public int used;
        public int newMessageCount;
    }
}
