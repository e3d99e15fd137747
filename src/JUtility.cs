using UnityEngine;

public static class JUtility
{
    /// <summary>
    /// Instantiates prefab as a child of parent, keeping the prefab's local transform.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = prefab.transform.localPosition;
        t.localRotation = prefab.transform.localRotation;
        t.localScale = prefab.transform.localScale;
        go.layer = parent.layer;
        return go;
    }

    /// <summary>
    /// Whether an attack's type (AttackType flags) carries the flag.
    /// </summary>
    public static bool AttackTypeMatch(int attackType, int flag)
    {
        return (attackType & flag) != 0;
    }
}
