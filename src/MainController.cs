using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the manager list and drives the per-frame update loop.
/// </summary>
public class MainController : MonoBehaviour
{
    public enum Flag
    {
        kFlag_None,
        kFlag_UpdateLoop
    }

    private static MainController _instance = null;

    private float _elapsedTime;

    private bool _isInited;

    private List<IManager> _logics = new List<IManager>();

    /// <summary>
    /// The managers that take part in updates; a subset of _logics.
    /// </summary>
    private List<IManager> _logicsUpdate = new List<IManager>();

    private void SaveAll()
    {
        foreach (IManager mgr in _logics)
            mgr.SaveAllToDisk();
    }

    public void RemoveAll()
    {
    }

    /// <summary>
    /// The manager loads what it saved; it is ticked each frame when its flag asks for the update
    /// loop.
    /// </summary>
    public void AddLogic(IManager mgr)
    {
        if (_logics.Contains(mgr))
            return;
        _logics.Add(mgr);
        mgr.LoadAllFromDisk();
        if (mgr.GetFlag() == Flag.kFlag_UpdateLoop)
            _logicsUpdate.Add(mgr);
    }

    public void RemoveLogic(IManager mgr)
    {
    }

    /// <summary>
    /// Takes on the game's managers.
    /// </summary>
    private void Init()
    {
        if (_isInited)
            return;
        _isInited = true;
        _instance = this;
        AddLogic(MessageManager.instance);
        AddLogic(FixedTimeRewardManager.instance);
        AddLogic(FriendManager.instance);
        AddLogic(RankingManager.instance);
        AddLogic(InboxManager.instance);
    }

    void OnApplicationFocus()
    {
        SaveAll();
    }

    void OnApplicationPause()
    {
        SaveAll();
    }

    void OnApplicationQuit()
    {
        SaveAll();
    }

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Ticks the managers of the update loop, then tells the observers the frame's time.
    /// </summary>
    void Update()
    {
        float deltaTime = Time.deltaTime;
        _elapsedTime += deltaTime;
        foreach (IManager mgr in _logicsUpdate.ToArray())
            mgr.MUpdate(deltaTime);
        MH.NotificationService.PostNotification(MH.MNotificationIndex.MainControllerUpdate, deltaTime);
    }
}
