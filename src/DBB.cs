using UnityEngine;

/// <summary>
/// Lines up the parts of the current dialog box in rows, from the top down.
/// </summary>
public static class DBB {
    /// <summary>
    /// The height of one row.
    /// </summary>
    public static float bgHeight = 1f;

    /// <summary>
    /// Puts t at the box's left edge on the row at currentLength, and returns that row's length.
    /// </summary>
    public static float DealAlignment(Transform t, float currentLength, RightOrLeft alignment) {
        t.localPosition = new Vector3(0, currentLength, t.localPosition.z);
        return currentLength;
    }
}
