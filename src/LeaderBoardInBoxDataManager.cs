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
    private List<LeaderBoardInBoxData> users = new List<LeaderBoardInBoxData>();

    public void SetUsers(TCInboxRecord[] inboxList)
    {
        // Appends to the users list without clearing it, so calling this twice shows every record
        // twice.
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
