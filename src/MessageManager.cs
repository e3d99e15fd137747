using System.Collections.Generic;
using UnityEngine;
using GameJSON;

/// <summary>
/// Holds rolling and emergency broadcast messages, with their update flags and timestamps.
/// </summary>
public class MessageManager : MonoBehaviour, IManager
{
    private static MessageManager _instance;
    public string mailPrivateMessage = "";
    public bool isUpdateEmergency;
    private int _emergencyTimeStamp;
    public bool isUpdateRolling;
    private int _rollingTimeStamp;
    public List<MessageObject> rollingMessageList;

    public int emergencyTimeStamp
    {
        set
        {
            this._emergencyTimeStamp = value;
        }
    }

    public int rollingTimeStamp
    {
        set
        {
            this._rollingTimeStamp = value;
        }
    }

    /// <summary>
    /// A message shown between startTime and endTime.
    /// </summary>
    public class TimeRangeMessage
    {
        public int startTime;
        public int endTime;
        public string message;
    }

    public MainController.Flag GetFlag()
    {
        return MainController.Flag.kFlag_None;
    }

    public System.Type ClassType()
    {
        return typeof(MessageManager);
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

    /// <summary>
    /// Takes the list of time-ranged messages to roll.
    /// </summary>
    public void SetUpRollingMessage(List<TimeRangeMessage> messageList)
    {
    }

    public void UpdateMessageFromServer()
    {
    }

}
