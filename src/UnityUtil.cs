using UnityEngine;

/// <summary>
/// Checks on the display state.
/// </summary>
public static class UnityUtil
{
    /// <summary>Logs an error, naming where, when the display's last reset time lies after now.</summary>
    public static void AssertDisplayGood(int lastTime, int now, string where)
    {
        if (lastTime > now)
            Debug.LogError(where + ": display reset at " + lastTime + ", after now " + now);
    }
}
