using UnityEngine;

/// <summary>
/// Makes card icons from the shared prefabs.
/// </summary>
public static class CommonCardIconInstance
{
    /// <summary>An instance of the prefab at path under parent, at its origin; its component T.</summary>
    public static T Instantiate<T>(string path, Transform parent) where T : Component
    {
        return NGUITools.AddChild(parent.gameObject, Resources.Load<GameObject>(path)).GetComponent<T>();
    }
}
