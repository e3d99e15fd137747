using GameJSON;

public class Helper : BaseUser
{
    public int rentalHelperExpireTime;
    public int anonymous;
    public int earnFriendPoint;
    public int used;
    public int newMessageCount;
    string[] helperString;
    /// <summary>
    /// The social platform the friend last signed in with, and their id among the platform's
    /// friends (0: none).
    /// </summary>
    public int lastPlatformId;
    public int socialFriendId;

    public Helper()
    {
    }

    public Helper(GameJSON.Helper helper)
    {
        SetInfo(helper);
    }

    public Helper(User user)
    {
    }

    public Helper(string[] helper)
    {
    }

    /// Whether the friend has sent messages not yet read; setting it false marks them read.
    public bool newMessage
    {
        get { return newMessageCount > 0; }
        // Setting true changes nothing.
        set { if (!value) newMessageCount = 0; }
    }

    public string userName
    {
        get { return name; }
    }

    /// <summary>
    /// The friend's name as the player's friend list shows it.
    /// </summary>
    public string friendAlias
    {
        get { return name; }
    }

    /// <summary>
    /// The friend points the friend earns the player when helping.
    /// </summary>
    public int friendPoint
    {
        get { return earnFriendPoint; }
    }

    public Card card
    {
        get { return helperCard; }
    }

    /// <summary>
    /// A rented helper standing in for a friend.
    /// </summary>
    public bool isSubstitute
    {
        // Any positive expiry time counts; 0 or less is a friend.
        get { return rentalHelperExpireTime > 0; }
    }

    public void SetInfo(GameJSON.Helper helper)
    {
        // Base first, since it builds helperCard, which this then marks as a helper's.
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
