using UnityEngine;

/// <summary>
/// Acts when the object is destroyed, whatever the class name says.
/// </summary>
public class DestroyMeshOnDisable : MonoBehaviour
{
    void OnDestroy()
    {
    }
}
