using UnityEngine;

/// <summary>
/// Input helpers.
/// </summary>
public static class OtherUtil
{
    /// <summary>Whether this is the Storm8 build for the XiaoMi store (it is not).</summary>
    public static bool isStormXiaoMi;

    /// <summary>Where the first finger touches, or the mouse is when no finger does.</summary>
    public static Vector2 firstPosFingerOrMouse
    {
        get { return Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition; }
    }
}
