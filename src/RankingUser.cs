/*
 * A player as the rankings list them: BaseUser's profile plus best attack, rounds and current
 * floor, all filled by SetInfo from JSON.
 */
using System;
using GameJSON;

public class RankingUser : BaseUser
{
    public int maxAttack;
    public int rounds;
    public string currentFormattedFloor;
    public bool notifyDisabled;
    private string[] rankingUserString;
    /// <summary>
    /// The social platform the player's account is bound to (0: none).
    /// </summary>
    public int binding_platform_id;

    public RankingUser()
    {
    }

    public RankingUser(GameJSON.RankingUser rankingUser)
    {
        SetInfo(rankingUser);
    }

    public RankingUser(String[] rankingUser)
    {
    }

    public void SetInfo(GameJSON.RankingUser rankingUser)
    {
        // The base part is filled first through BaseUser.SetInfo; binding_platform_id is not set
        // here.
        base.SetInfo(rankingUser);
        maxAttack = rankingUser.maxAttack;
        rounds = rankingUser.rounds;
        currentFormattedFloor = rankingUser.currentFormattedFloor;
        notifyDisabled = rankingUser.notifyDisabled;
    }

    public void SetInfo(String[] rankingUser)
    {
    }
}
