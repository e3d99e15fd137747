using System.Collections;
using UnityEngine;

/// <summary>
/// Runs callbacks after a delay; current is the instance in the scene.
/// </summary>
public class LegacyTween : MonoBehaviour
{
    public static LegacyTween current;

    void Awake()
    {
        current = this;
    }

    public void delayedCall(float time, VoidDelegate callback)
    {
        StartCoroutine(_DelayedCall(time, callback));
    }

    IEnumerator _DelayedCall(float time, VoidDelegate callback)
    {
        yield return new WaitForSeconds(time);
        if (callback != null) callback();
    }
}
