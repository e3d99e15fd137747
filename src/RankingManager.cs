using System;
using UnityEngine;
using GameJSON;
 
/// <summary>
/// Holds the ranking list and the stamina-send limits.
/// </summary>
public class RankingManager : MonoBehaviour, IManager, MH.IMNotificationObserver
{
    private static RankingManager _instance = null;
    private bool _isSorted;
    private bool _needToUpdate;
    private Action _testOnSuccess;
    private float _elapsedTime;
    /// <summary>
    /// How many stamina gifts are still allowed, up to _sendMaximum.
    /// </summary>
    private int _sendBalance;
    private int _sendMaximum;
    private int _nextRefreshTimeStamp;
    private TCRankingRecord[] _rankingRecords;

    private float elapsedTime
    {
        set
        {
            this._elapsedTime = value;
        }
    }

    public void deserializeFromData(RankingManager.Data d)
    {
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

    /// <summary>
    /// Private write-only alias for _rankingRecords.
    /// </summary>
    private TCRankingRecord[] _records
    {
        set
        {
            this._rankingRecords = value;
        }
    }

    public static void ReleaseInstance()
    {
    }

    public void Init()
    {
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

    private void SortRankingList()
    {
    }

    public void RefreshRankingList(Action onSuccess, Action onFail)
    {
    }

    public void UpdateRankingListByStrings(string[] serializedRecords)
    {
    }

    public void AddRankingRecordWithUID(int uid, int stageID, int floorID, int damage, int round, string name, int level, int monsterId, int monsterLevel)
    {
    }

    public void SendStaminaToPlayerWithUID(int uid, Action onSuccess, Action onFail)
    {
    }

    /// <summary>
    /// Handles the server's reply to a stamina send, using respondCode together with the JSON
    /// payload.
    /// </summary>
    public void ReceiveSendStaminaToPlayerRespond(int respondCode, TencentSendStaminaData jsonData, Action onSuccess, Action onFail)
    {
    }

    public void HandleNotification(MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
    {
    }

    /// <summary>
    /// Serialisable snapshot that adds refresh state on top of the ranking list data.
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
        /// <summary>
        /// Value returned when a lookup finds nothing.
        /// </summary>
        NOT_FOUND = -1
    }
}
