using System;
using System.Collections.Generic;
using UnityEngine;
using GameJSON;

/// <summary>
/// Holds the inbox records and the claim limits.
/// </summary>
public class InboxManager : MonoBehaviour, IManager, MH.IMNotificationObserver
{
    private static InboxManager _instance = null;
    /// <summary>
    /// Arrays of inbox records together with the _isSorted flag.
    /// </summary>
    private TCInboxRecord[] _records;
    private bool _isSorted;
    private int _claimMaximum;
    private int _claimBalance;
    private int _claimExpiry;

    /// <summary>
    /// claimMaximum, claimBalance and claimExpiry are write-only; they only set the backing fields.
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

    private void SortInboxList()
    {
    }

    public void UpdateInboxListByStrings(string[] serializedRecords)
    {
    }

    public void RefreshInboxList(Action onSuccess, Action onFail)
    {
    }

    /// <summary>
    /// onSuccess receives the list of claimed ids; isClaimAll selects the bulk claim.
    /// </summary>
    public void ClaimInboxWithId(int uid, int itemId, Action<List<int>> onSuccess, Action onCancel, bool isClaimAll = false)
    {
    }

    /// <summary>
    /// Handles the server's reply to a stamina claim, using respondCode together with the JSON
    /// payload.
    /// </summary>
    public void ReceiveClaimStaminaToPlayerRespond(int respondCode, TencentClaimStaminaData jsonData, Action<List<int>> onSuccess, Action onFail)
    {
    }

    public void HandleNotification(MH.MNotificationIndex notificationID, object sender = null, object userInfo = null)
    {
    }
}
