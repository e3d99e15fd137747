using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Small helpers: delayed calls, bounds and the touch position.
/// </summary>
public class Util
{
    public static Util main = new Util();

    /// <summary>Where the finger or mouse touches, in world space.</summary>
    public Vector3 wPos
    {
        get
        {
            Vector3 screenPos = OtherUtil.firstPosFingerOrMouse;
            return Camera.main != null ? Camera.main.ScreenToWorldPoint(screenPos) : screenPos;
        }
    }

    /// <summary>A coroutine that calls action after delay seconds.</summary>
    public static IEnumerator CallWithDelay(Action action, float delay)
    {
        yield return new WaitForSeconds(delay);
        action();
    }

    /// <summary>
    /// The value's place between from1 and to1, put at the same place between from2 and to2
    /// (from 0..2 to 10..20, 1 gives 15).
    /// </summary>
    public static float LinearMap(float from1, float to1, float from2, float to2, float value)
    {
        return from2 + (value - from1) * (to2 - from2) / (to1 - from1);
    }

    /// <summary>The bounds enclosing the renderers of go and its children.</summary>
    public static Bounds GetMaxBounds(GameObject go)
    {
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
        if (renderers.Length == 0)
            return new Bounds(go.transform.position, Vector3.zero);
        Bounds bounds = renderers[0].bounds;
        foreach (Renderer renderer in renderers)
            bounds.Encapsulate(renderer.bounds);
        return bounds;
    }

    /// <summary>A coroutine that scales the transform from one scale to another over time seconds.</summary>
    public static IEnumerator ScaleTransformToTargetScale(Transform transform, Vector3 from, Vector3 to, float time)
    {
        for (float timePassed = 0; timePassed < time; timePassed += Time.deltaTime)
        {
            transform.localScale = Vector3.Lerp(from, to, timePassed / time);
            yield return null;
        }
        transform.localScale = to;
    }

    /// <summary>A coroutine that moves the transform's local position to target over time seconds, after delay.</summary>
    public static IEnumerator MoveLocalPositionToTarget(Transform transform, Vector3 target, float time, float delay)
    {
        yield return new WaitForSeconds(delay);
        Vector3 from = transform.localPosition;
        for (float timePassed = 0; timePassed < time; timePassed += Time.deltaTime)
        {
            transform.localPosition = Vector3.Lerp(from, target, timePassed / time);
            yield return null;
        }
        transform.localPosition = target;
    }
}
