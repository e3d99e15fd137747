using UnityEngine;

/// <summary>
/// updatePerSecond together with updateCursor sets how often rotation updates.
/// </summary>
public class AutoRotation : iMonoBehaviour
{
    public int updatePerSecond;
    private int updateCursor;

    /// <summary>
    /// Turns a whole turn a second in updatePerSecond steps, a step each time the cursor moves on.
    /// </summary>
    void Update()
    {
        int cursor = (int)(Time.time * updatePerSecond);
        if (cursor != updateCursor)
        {
            updateCursor = cursor;
            transform.Rotate(0, 0, -360f / updatePerSecond);
        }
    }
}
