/*
 * A lazily created singleton, kept across scene loads, that holds the inbox's gift records and the
 * daily claim counters. RefreshInboxList calls the server's inbox command, stores the three
 * counters, parses each serialized record, sorts the records by expireDate, and hands them to
 * LeaderBoardInBoxDataManager before calling onSuccess. ClaimInboxWithId sends a claim for one
 * gift or for all of them. On a zero code it updates claimBalance and passes the claimed ids on; a
 * nonzero code or a failed call ends in the cancel callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameJSON;
using LitJson;

public class InboxManager : MonoBehaviour, IManager, MH.IMNotificationObserver
{
    private static InboxManager _instance = null;
    /// <summary>
    /// Empty, not null, from Init onward; each refresh replaces it as a whole.
    /// </summary>
    private TCInboxRecord[] _records;
    /// <summary>
    /// Guards SortInboxList and is cleared every time the records are replaced.
    /// </summary>
    private bool _isSorted;
    private int _claimMaximum;
    /// <summary>
    /// Read by LeaderBoardInBoxDataManager.recentClaimRemain for the inbox header.
    /// </summary>
    private int _claimBalance;
    private int _claimExpiry;

    /// <summary>
    /// claimMaximum and claimExpiry are write-only; they only set the backing fields.
    /// </summary>
    public int claimMaximum
    {
        set
        {
            this._claimMaximum = value;
        }
    }

    public int claimBalance
    {
        get
        {
            return this._claimBalance;
        }
        set
        {
            this._claimBalance = value;
        }
    }

    public int claimExpiry
    {
        set
        {
            this._claimExpiry = value;
        }
    }

    public bool isInboxReady
    {
        set
        {
        }
    }

    public static InboxManager instance
    {
        get
        {
            if (InboxManager._instance == null)
            {
                InboxManager._instance = new GameObject("InboxManager").AddComponent<InboxManager>();
                MonoBehaviour.DontDestroyOnLoad(InboxManager._instance.gameObject);
                InboxManager._instance.Init();
            }
            return InboxManager._instance;
        }
    }

    /// <summary>
    /// The gifts waiting in the inbox, oldest first.
    /// </summary>
    public TCInboxRecord[] records
    {
        get
        {
            return this._records;
        }
    }

    public MainController.Flag GetFlag()
    {
        return MainController.Flag.kFlag_None;
    }

    public Type ClassType()
    {
        return typeof(InboxManager);
    }

    public static void ReleaseInstance()
    {
        if (InboxManager._instance)
        {
            MonoBehaviour.Destroy(InboxManager._instance.gameObject);
            InboxManager._instance = null;
        }
    }

    public void Init()
    {
        this._records = new TCInboxRecord[0];
    }

    public void MUpdate(float deltaTime)
    {
    }

    public void SaveAllToDisk()
    {
    }

    public void LoadAllFromDisk()
    {
    }

    public void PrintInboxList()
    {
    }

    /// <summary>
    /// Oldest first: the gift expiring first comes first.
    /// </summary>
    private void SortInboxList()
    {
        if (this._isSorted)
        {
            return;
        }
        // Ascending expireDate: dates 300, 100, 200 become 100, 200, 300. Array.Sort is not
        // stable, so gifts with equal dates may come out in any order.
        Array.Sort(this._records, (a, b) => a.expireDate.CompareTo(b.expireDate));
        this._isSorted = true;
    }

    public void UpdateInboxListByStrings(string[] serializedRecords)
    {
        // The array is replaced before parsing, so a string that fails to parse leaves null slots
        // from that index on.
        this._records = new TCInboxRecord[serializedRecords.Length];
        for (int i = 0; i < serializedRecords.Length; i++)
        {
            this._records[i] = new TCInboxRecord();
            this._records[i].Setup(serializedRecords[i]);
        }
        // The flag is cleared first so that the new records are sorted instead of being skipped as
        // already sorted.
        this._isSorted = false;
        this.SortInboxList();
        // LeaderBoardInBoxDataManager builds its own rows from these records in reverse order, so
        // the inbox view lists the latest expiry first.
        LeaderBoardInBoxDataManager.instance.SetUsers(this._records);
    }

    /// <summary>
    /// Asks the server for the gifts waiting and how many may still be claimed today.
    /// </summary>
    public void RefreshInboxList(Action onSuccess, Action onFail)
    {
        ServerCom.Call("inbox", new Dictionary<string, string>(), json =>
        {
            // Each explicit int cast throws if its field is missing or not an integer; in that
            // case the records are left as they were and onSuccess is not called.
            this.claimMaximum = (int)json["claimMaximum"];
            this.claimBalance = (int)json["claimBalance"];
            this.claimExpiry = (int)json["claimExpiry"];
            // inboxList is serialized again and read back as string[], so each entry must be a
            // JSON string that holds one record's own JSON.
            this.UpdateInboxListByStrings(JsonMapper.ToObject<string[]>(json["inboxList"].ToJson()));
            if (onSuccess != null)
            {
                onSuccess();
            }
        }, message =>
        {
            if (onFail != null)
            {
                onFail();
            }
        });
    }

    public void ClaimInboxWithId(int uid, int itemId, Action<List<int>> onSuccess, Action onCancel, bool isClaimAll = false)
    {
        // bool.ToString() sends "True" or "False", capitalized, in the all field.
        Dictionary<string, string> fields = new Dictionary<string, string> { { "fromUid", uid.ToString() }, { "itemId", itemId.ToString() }, { "all", isClaimAll.ToString() } };
        ServerCom.Call("claimInbox", fields, json =>
        {
            // The whole response, not just one field, is mapped onto TencentClaimStaminaData.
            this.ReceiveClaimStaminaToPlayerRespond((int)json["code"], JsonMapper.ToObject<TencentClaimStaminaData>(json.ToJson()), onSuccess, onCancel);
        }, message =>
        {
            if (onCancel != null)
            {
                onCancel();
            }
        });
    }

    public void ReceiveClaimStaminaToPlayerRespond(int respondCode, TencentClaimStaminaData jsonData, Action<List<int>> onSuccess, Action onFail)
    {
        // Only code 0 counts as success; any other code only calls onFail.
        if (respondCode != 0)
        {
            if (onFail != null)
            {
                onFail();
            }
            return;
        }
        this.claimBalance = jsonData.claimBalance;
        if (onSuccess != null)
        {
            onSuccess(jsonData.claimIdList);
        }
    }

    public void HandleNotification(MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
    {
    }
}
