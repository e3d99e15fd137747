/*
 * A lazily created singleton, kept across scene loads. UpdateMessageFromServer fetches /messages,
 * raises the emergency flag only when the emergency timestamp has grown, and always rebuilds the
 * rolling list. SetUpRollingMessage keeps only the messages whose time window contains the current
 * UTC time.
 */
using System.Collections.Generic;
using UnityEngine;
using GameJSON;
using LitJson;

/// <summary>
/// Holds rolling and emergency broadcast messages, with their update flags and timestamps: the
/// rolling messages in force now wait in rollingMessageList for Message_View, the emergency
/// notice (isUpdateEmergency) for Announcement_View.
/// </summary>
public class MessageManager : MonoBehaviour, IManager
{
    private static MessageManager _instance;
    public string mailPrivateMessage = "";
    /// <summary>
    /// Raised here but never cleared by this class, so whoever reads it must reset it.
    /// </summary>
    public bool isUpdateEmergency;
    /// <summary>
    /// Starts at 0, so any positive emergency timestamp raises the flag on the first fetch.
    /// </summary>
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
    /// Field names must match the JSON keys for JsonMapper. The times are Unix seconds, compared
    /// with the current UTC time.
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

    public static MessageManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("MessageManager").AddComponent<MessageManager>();
                DontDestroyOnLoad(_instance.gameObject);
                _instance.Init();
            }
            return _instance;
        }
    }

    public static void ReleaseInstance()
    {
        if (_instance != null)
        {
            Destroy(_instance.gameObject);
            _instance = null;
        }
    }

    public void Init()
    {
        rollingMessageList = new List<MessageObject>();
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

    public void SetUpRollingMessage(List<TimeRangeMessage> messageList)
    {
        int now = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // Cleared first, so expired messages drop out even when the new list is empty.
        rollingMessageList.Clear();
        foreach (TimeRangeMessage timeRangeMessage in messageList)
        {
            // Half-open window: with start 100 and end 200, the message is kept at 100 and dropped
            // at 200.
            if (timeRangeMessage.startTime <= now && now < timeRangeMessage.endTime)
            {
                MessageObject messageObject = MessageObject.Create("rolling");
                messageObject.message = timeRangeMessage.message;
                rollingMessageList.Add(messageObject);
            }
        }
        // Raised even when no message is currently in force.
        isUpdateRolling = true;
    }

    /// <summary>
    /// Asks the server for its messages: the rolling ones are set up, and an emergency notice newer
    /// than the last one raises isUpdateEmergency.
    /// </summary>
    public void UpdateMessageFromServer()
    {
        GameServer.Request(Core.Config.API_Base_URL + "/messages", new Dictionary<string, string>(), answer => {
            JsonData json = JsonMapper.ToObject(answer);
            // Strictly greater, so a repeated timestamp does not raise the flag again.
            if ((int)json["emergencyTimeStamp"] > _emergencyTimeStamp)
            {
                emergencyTimeStamp = (int)json["emergencyTimeStamp"];
                isUpdateEmergency = true;
            }
            // The rolling list is rebuilt on every answer, whatever its timestamp.
            rollingTimeStamp = (int)json["rollingTimeStamp"];
            SetUpRollingMessage(JsonMapper.ToObject<List<TimeRangeMessage>>(json["rolling"].ToJson()));
        });
    }

}
