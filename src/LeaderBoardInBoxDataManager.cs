using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using GameJSON;

/// <summary>
/// Turns inbox records into display rows.
/// </summary>
public class LeaderBoardInBoxDataManager
{
    public static readonly LeaderBoardInBoxDataManager instance = new LeaderBoardInBoxDataManager();

    /// <summary>
    /// The message shown on entering the inbox, before it is refreshed.
    /// </summary>
    public const string POPUP_MESSAGE_NO_UPDATE = "Tap OK to update your gifts.";

    public Texture2D _characterTexture2D;

    private List<LeaderBoardInBoxData> users = new List<LeaderBoardInBoxData>();

    /// <summary>
    /// The gift rows, newest first.
    /// </summary>
    public LeaderBoardInBoxData[] _records
    {
        get { return users.ToArray(); }
    }

    /// <summary>
    /// How many gifts may still be claimed today.
    /// </summary>
    public int recentClaimRemain
    {
        get { return InboxManager.instance.claimBalance; }
    }

    /// <summary>
    /// Takes the inbox's records as the server sent them; onDone, if given, runs after.
    /// </summary>
    public void InitDataFromSimpleJsonData(TCInboxRecord[] inboxSet, Action onDone)
    {
        SetUsers(inboxSet);
        if (onDone != null)
        {
            onDone();
        }
    }

    public void SetUsers(TCInboxRecord[] inboxList)
    {
        // The rows are made afresh from the records.
        users.Clear();
        for (int i = 0; i < inboxList.Length; i++)
        {
            TCInboxRecord record = inboxList[i];

            LeaderBoardInBoxData user = new LeaderBoardInBoxData();

            user.SetupUser(
              record.fromUid,
              record.name,
              record.iconUrl,
              record.monsterID,
              record.itemAmount,
              record.expireDate.ToString(),
              record.itemId,
              false
              );

            users.Add(user);
        }

        // Reverses the whole list, so the newest records come first when the input is ordered
        // oldest first.
        users.Reverse();
    }
}
