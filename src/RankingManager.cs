/*
 * A lazily created singleton, kept across scene loads, that holds the friends' ranking.
 * RefreshRankingList sends the platform friends' open ids, joined with commas, to the server's
 * ranking command. deserializeFromData copies the send counters and refresh time, then parses the
 * records, sorts them by floorIndex and keeps them. SendStaminaToPlayerWithUID reports a send: on
 * a zero code it stores the new balance and marks the target's record as sent, which later rows
 * read as isSent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameJSON;
using LitJson;
 
public class RankingManager : MonoBehaviour, IManager, MH.IMNotificationObserver
{
    private static RankingManager _instance = null;
    private bool _isSorted;
    private bool _needToUpdate;
    private Action _testOnSuccess;
    private float _elapsedTime;
    private int _sendBalance;
    private int _sendMaximum;
    private int _nextRefreshTimeStamp;
    /// <summary>
    /// Empty from Init onward and written only through _records, which each update replaces as a
    /// whole.
    /// </summary>
    private TCRankingRecord[] _rankingRecords;

    private float elapsedTime
    {
        set
        {
            this._elapsedTime = value;
        }
    }

    /// <summary>
    /// The counters are set before the records. If a record fails to parse, the counters are
    /// already updated while the previous ranking stays in place.
    /// </summary>
    public void deserializeFromData(RankingManager.Data d)
    {
        this.sendBalance = d.sendBalance;
        this.sendMaximum = d.sendMaximum;
        this.nextRefreshTimeStamp = d.nextRefreshTimeStamp;
        this._needToUpdate = d._needToUpdate;
        this.UpdateRankingListByStrings(d.rankingList);
    }

    public int sendBalance
    {
        set
        {
            this._sendBalance = value;
        }
    }

    public int sendMaximum
    {
        set
        {
            this._sendMaximum = value;
        }
    }

    public int nextRefreshTimeStamp
    {
        set
        {
            this._nextRefreshTimeStamp = value;
        }
    }

    private TCRankingRecord[] _records
    {
        set
        {
            this._rankingRecords = value;
        }
    }

    public static RankingManager instance
    {
        get
        {
            if (RankingManager._instance == null)
            {
                RankingManager._instance = new GameObject("RankingManager").AddComponent<RankingManager>();
                MonoBehaviour.DontDestroyOnLoad(RankingManager._instance.gameObject);
                RankingManager._instance.Init();
            }
            return RankingManager._instance;
        }
    }

    /// <summary>
    /// The ranking's records, first place first.
    /// </summary>
    public TCRankingRecord[] rankingRecords
    {
        get
        {
            return this._rankingRecords;
        }
    }

    public MainController.Flag GetFlag()
    {
        return MainController.Flag.kFlag_None;
    }

    public Type ClassType()
    {
        return typeof(RankingManager);
    }

    public static void ReleaseInstance()
    {
        if (RankingManager._instance)
        {
            MonoBehaviour.Destroy(RankingManager._instance.gameObject);
            RankingManager._instance = null;
        }
    }

    public void Init()
    {
        this._records = new TCRankingRecord[0];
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

    private void RefreshUpdateTime()
    {
    }

    public void PrintRankingList()
    {
    }

    /// <summary>
    /// By place in the ranking (the records' floorIndex).
    /// </summary>
    private void SortRankingList()
    {
        if (this._isSorted)
        {
            return;
        }
        // Ascending floorIndex: 3, 1, 2 become 1, 2, 3. The sort is not stable, so equal indexes
        // may come out in any order.
        Array.Sort(this._rankingRecords, (a, b) => a.floorIndex.CompareTo(b.floorIndex));
        this._isSorted = true;
    }

    /// <summary>
    /// Asks the server for the ranking of the player's friends, the platform's friends among them.
    /// </summary>
    public void RefreshRankingList(Action onSuccess, Action onFail)
    {
        // Example: open ids a, b and c are sent as "a,b,c"; no platform friends sends an empty
        // string.
        List<string> openIds = PlatformFriendDataManager.instance.GetPlatformFriend.ConvertAll(profile => profile.openId);
        Dictionary<string, string> fields = new Dictionary<string, string> { { "openIds", string.Join(",", openIds.ToArray()) } };
        ServerCom.Call("ranking", fields, json =>
        {
            // The response is serialized again and mapped onto Data, so its keys must match Data's
            // field names.
            this.deserializeFromData(JsonMapper.ToObject<RankingManager.Data>(json.ToJson()));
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

    public void UpdateRankingListByStrings(string[] serializedRecords)
    {
        // Records are parsed into a new array that is stored only after every string has
        // succeeded.
        TCRankingRecord[] records = new TCRankingRecord[serializedRecords.Length];
        for (int i = 0; i < serializedRecords.Length; i++)
        {
            records[i] = new TCRankingRecord();
            records[i].Setup(serializedRecords[i]);
        }
        this._records = records;
        // The flag is cleared so that the new array is actually sorted.
        this._isSorted = false;
        this.SortRankingList();
    }

    /// <summary>
    /// The record of the player uid; null when the ranking has none.
    /// </summary>
    public TCRankingRecord GetDataById(uint uid)
    {
        // Returns null when no record matches. The int uid of each record is widened to compare
        // with the uint, so negative record uids never match.
        return Array.Find(this._rankingRecords, record => record.uid == uid);
    }

    public void AddRankingRecordWithUID(int uid, int stageID, int floorID, int damage, int round, string name, int level, int monsterId, int monsterLevel)
    {
    }

    public void SendStaminaToPlayerWithUID(int uid, Action onSuccess, Action onFail)
    {
        Dictionary<string, string> fields = new Dictionary<string, string> { { "toUid", uid.ToString() } };
        ServerCom.Call("sendStamina", fields, json =>
        {
            this.ReceiveSendStaminaToPlayerRespond((int)json["code"], JsonMapper.ToObject<TencentSendStaminaData>(json.ToJson()), onSuccess, onFail);
        }, message =>
        {
            if (onFail != null)
            {
                onFail();
            }
        });
    }

    public void ReceiveSendStaminaToPlayerRespond(int respondCode, TencentSendStaminaData jsonData, Action onSuccess, Action onFail)
    {
        if (respondCode != 0)
        {
            if (onFail != null)
            {
                onFail();
            }
            return;
        }
        this.sendBalance = jsonData.sendBalance;
        // The record is updated in place, so rows built from it afterwards show the send button as
        // already used.
        TCRankingRecord record = this.GetDataById((uint)jsonData.toUid);
        if (record != null)
        {
            record.hasSent = true;
        }
        if (onSuccess != null)
        {
            onSuccess();
        }
    }

    public void HandleNotification(MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
    {
    }

    /// <summary>
    /// Extends TencentRankingListData with the refresh time and the update flag. JsonMapper fills
    /// it through the parameterless constructor.
    /// </summary>
    [Serializable]
    public class Data : TencentRankingListData
    {
        public int nextRefreshTimeStamp;
        public bool _needToUpdate;
        public Data()
        {
        }
    }

    public enum CONST
    {
        NOT_FOUND = -1
    }
}
