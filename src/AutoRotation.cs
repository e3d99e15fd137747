using UnityEngine;

/// <summary>
/// updatePerSecond together with updateCursor sets how often rotation updates.
/// </summary>
public class AutoRotation : iMonoBehaviour
{
    public int updatePerSecond;
    private int updateCursor;

    void Update()
    {
    }
}
