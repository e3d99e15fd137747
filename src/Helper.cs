using GameJSON;

public class Helper : BaseUser
{
    public int rentalHelperExpireTime;
    public int anonymous;
    public int earnFriendPoint;
    public int used;
    public int newMessageCount;
    string[] helperString;

    public Helper()
    {
    }

    public Helper(GameJSON.Helper helper)
    {
    }

    public Helper(User user)
    {
    }

    public Helper(string[] helper)
    {
    }

    public bool newMessage
    {
        set { }
    }

    public void SetInfo(GameJSON.Helper helper)
    {
    }

    public void SetInfo(string[] helper)
    {
    }
}
