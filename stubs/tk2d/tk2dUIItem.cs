// Stand-in for the 2D Toolkit plugin (tk2d): a touchable UI item.
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
    /// <summary>The control the item belongs to: the component T on the item's object.</summary>
    public T GetControl<T>() where T : Component
    {
        return GetComponent<T>();
    }
}
