using UnityEngine;

public class UtilLib
{
    /// <summary>
    /// Swaps the two values in place (ArrayLib.Switch).
    /// </summary>
    static public void Swap<E>(ref E itemA, ref E itemB)
    {
        ArrayLib.Switch(ref itemA, ref itemB);
    }
}
