using UnityEngine;

/// <summary>
/// The game's clock in whole seconds.
/// </summary>
public static class GameTimer
{
    public static int currentTime
    {
        get { return (int)Time.realtimeSinceStartup; }
    }
}
