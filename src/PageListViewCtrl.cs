using UnityEngine;

/// <summary>
/// Paged list control on a list's item container: keeps the list's fling speed.
/// </summary>
public class PageListViewCtrl : MonoBehaviour
{
    public float stopSpeed;

    /// <summary>Stops the fling so a new touch holds the list where it is.</summary>
    public void ClearListStopSpeed()
    {
        stopSpeed = 0;
    }
}
