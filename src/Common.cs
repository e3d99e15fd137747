/*
 * Static helpers shared by the game's components: texture caching to a path, tween wrappers that
 * report a float on each update and take an optional completion callback, and a UV mapping call
 * that takes a rectangle.
 */
using System;
using UnityEngine;

public static class Common
{
    public static void CacheAsPNG(Texture2D texture, string cachePath, string fileName)
    {
    }

    public static void CacheGifAndLoadToPngToCache(string cachePath, string fileName)
    {
    }

    public static void iTweenChange(GameObject go, float duration, Action<float> onUpdate)
    {
    }

    public static void iTweenTo(GameObject gameObject, float duration, Action<float> onUpdate, Action onComplete = null, iTween.EaseType easeType = iTween.EaseType.linear)
    {
    }

    /// <summary>
    /// Takes a delay ahead of the duration. Both overloads default to linear easing and a null
    /// completion callback.
    /// </summary>
    public static void iTweenTo(GameObject gameObject, float delay, float duration, Action<float> onUpdate, Action onComplete = null, iTween.EaseType easeType = iTween.EaseType.linear)
    {
    }

    public static void UVmapping(GameObject go, float x, float y, float width, float height)
    {
    }
}
