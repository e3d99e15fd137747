/*
 * One ranking entry from the server; Setup parses a JSON object string and copies every field by
 * name. RankingManager sorts by floorIndex, looks records up by uid, and sets hasSent after a
 * send. LeaderBoardDataGroup maps monsterID, floorIndex, stageID and maxDamage onto a row's main
 * icon, index, stage and max attack.
 */
using LitJson;
using UnityEngine;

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
    /// Both RankingManager's sort key and the row index the list shows.
    /// </summary>
    public int floorIndex;

    public int maxDamage;

    public int monsterID;

    public int monsterLevel;

    /// <summary>
    /// RankingManager sets this to true after a successful send; the next server refresh overwrites
    /// it.
    /// </summary>
    public bool hasSent;

    public string platformOpenID;

    public bool notifyDisabled;

    /// <summary>
    /// Reads the record from the server's form of it: a JSON object of these fields.
    /// </summary>
    public void Setup(string serializedString)
    {
        // Every key must be present with the right JSON type; otherwise a cast throws partway,
        // leaving the fields before it already set.
        JsonData record = JsonMapper.ToObject(serializedString);
        this.uid = (int)record["uid"];
        this.name = (string)record["name"];
        this.level = (int)record["level"];
        this.iconUrl = (string)record["iconUrl"];
        this.floorID = (int)record["floorID"];
        this.stageID = (int)record["stageID"];
        this.rounds = (int)record["rounds"];
        this.floorName = (string)record["floorName"];
        this.floorDescription = (string)record["floorDescription"];
        this.floorIndex = (int)record["floorIndex"];
        this.maxDamage = (int)record["maxDamage"];
        this.monsterID = (int)record["monsterID"];
        this.monsterLevel = (int)record["monsterLevel"];
        this.hasSent = (bool)record["hasSent"];
        this.platformOpenID = (string)record["platformOpenID"];
        this.notifyDisabled = (bool)record["notifyDisabled"];
    }

    public void SetupRandom()
    {
    }
}
