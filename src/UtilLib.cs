using UnityEngine;

public class UtilLib
{
    /// <summary>
    /// Empty body: neither reference is swapped.
    /// </summary>
    static public void Swap<E>(ref E itemA, ref E itemB)
    {
    }
}
