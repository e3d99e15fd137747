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
    }

    public void RemoveAll()
    {
    }

    public void AddLogic(IManager mgr)
    {
    }

    public void RemoveLogic(IManager mgr)
    {
    }

    private void Init()
    {
    }

    void OnApplicationFocus()
    {
    }

    void OnApplicationPause()
    {
    }

    void OnApplicationQuit()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
