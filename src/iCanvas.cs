using UnityEngine;

/// <summary>
/// The visible area a scroll menu is drawn in.
/// </summary>
public class iCanvas : MonoBehaviour
{
    public float height;
}
