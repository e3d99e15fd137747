using UnityEngine;

/// <summary>
/// Static float and int tables in one- and two-dimensional form, with a selector index.
/// </summary>
public class DummyValue : MonoBehaviour
{
    public static float[] fDummyData;
    public static float[,] fDummyData_sec;
    public static int[] iDummyData;
    public static int[,] iDummyData_Sec;
    public static float[] fDummyData_Other;
    public static float[,] fDummyData_Other_Sec;

    /// <summary>
    /// Selects which set of dummy arrays is in use, starting from 0.
    /// </summary>
    public static int dummyArraySet = 0;

    public static void updateDummyValue()
    {
    }

    public static void insertFloatDummyValue()
    {
    }

    public static void insertIntDummyValue()
    {
    }

    public static void insertDummyValue()
    {
    }
}
