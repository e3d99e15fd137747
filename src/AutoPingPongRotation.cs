using UnityEngine;

/// <summary>
/// Holds the length of one rotation ping-pong cycle.
/// </summary>
public class AutoPingPongRotation : iMonoBehaviour
{
    public float oneCycleTime;

    public void Start()
    {
    }
}
