using System.Collections;
using UnityEngine;

/// <summary>
/// Holds the length of one rotation ping-pong cycle.
/// </summary>
public class AutoPingPongRotation : iMonoBehaviour
{
    public float oneCycleTime;

    public void Start()
    {
        StartCoroutine(PingPong());
    }

    /// <summary>
    /// Turns a whole turn about Z and back again, once each oneCycleTime, for as long as it lives.
    /// </summary>
    IEnumerator PingPong()
    {
        for (float t = 0; ; t += Time.deltaTime)
        {
            transform.localRotation = Quaternion.Euler(0, 0, Mathf.PingPong(t * 720f / oneCycleTime, 360f));
            yield return null;
        }
    }
}
