using UnityEngine;

/// <summary>
/// One ranking entry for a friend.
/// </summary>
public class TCRankingRecord
{
    public int uid;

    public string name;

    public int level;

    public string iconUrl;

    public int floorID;

    public int stageID;

    public int rounds;

    public string floorName;

    public string floorDescription;

    /// <summary>
    /// floorIndex becomes LeaderBoardData.idx, which is the rank number shown in the list.
    /// </summary>
    public int floorIndex;

    /// <summary>
    /// maxDamage becomes LeaderBoardData.maxAtt.
    /// </summary>
    public int maxDamage;

    public int monsterID;

    public int monsterLevel;

    public bool hasSent;

    private string platformOpenID;

    public bool notifyDisabled;

    public void Setup(string serializedString)
    {
    }

    public void SetupRandom()
    {
    }
}
