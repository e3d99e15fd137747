using UnityEngine;

/// <summary>
/// Acts when the object is destroyed, whatever the class name says.
/// </summary>
public class DestroyMeshOnDisable : MonoBehaviour
{
    /// <summary>
    /// Frees the object's own mesh with it.
    /// </summary>
    void OnDestroy()
    {
        Destroy(GetComponent<MeshFilter>().mesh);
    }
}
