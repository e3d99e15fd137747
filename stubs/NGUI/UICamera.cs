// Stand-in for the NGUI plugin: the event camera's current touch, set while a touch is handled; no touch input reaches it here.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        /// <summary>Screen position of the touch.</summary>
        public Vector2 pos;
    }

    /// <summary>The touch being handled now; null when there is none.</summary>
    public static MouseOrTouch currentTouch;
}
