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
        SetInfo(helper);
    }

    public Helper(User user)
    {
        uid = user.uid;
        name = user.name;
        locale = user.locale;
        level = user.level;
        attribute = user.attribute;
        helperCardId = user.helperCardId;
        inventory = user.inventory;
        lastlogin = user.lastlogin;
    }

    public Helper(string[] helper)
    {
    }

    /// Whether the friend has sent messages not yet read; setting it false marks them read.
    public bool newMessage
    {
        get { return newMessageCount > 0; }
        set { if (!value) newMessageCount = 0; }
    }

    public void SetInfo(GameJSON.Helper helper)
    {
        base.SetInfo(helper);
        if (helperCard != null)
            helperCard.isHelperCard = true;
        rentalHelperExpireTime = helper.rentalHelperExpireTime;
        anonymous = helper.anonymous;
        earnFriendPoint = helper.earnFriendPoint;
        used = helper.used;
        newMessageCount = helper.newMessageCount;
    }

    public void SetInfo(string[] helper)
    {
    }
}
