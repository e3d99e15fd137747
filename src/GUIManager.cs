using UnityEngine;

/// <summary>
/// Screen-space helpers for the UI.
/// </summary>
public static class GUIManager
{
    /// <summary>The 2D position with its depth (z) dropped to 0.</summary>
    public static Vector3 DisableVerticalCoord(Vector2 position)
    {
        return new Vector3(position.x, position.y, 0);
    }
}
