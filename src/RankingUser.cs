using System;
using GameJSON;

public class RankingUser : BaseUser
{
    public int maxAttack;
    public int rounds;
    public string currentFormattedFloor;
    public bool notifyDisabled;
    private string[] rankingUserString;

    public RankingUser()
    {
    }

    public RankingUser(GameJSON.RankingUser rankingUser)
    {
    }

    public RankingUser(String[] rankingUser)
    {
    }

    public void SetInfo(GameJSON.RankingUser rankingUser)
    {
    }

    public void SetInfo(String[] rankingUser)
    {
    }
}
