/*
 * Static scratch tables: three one-dimensional arrays hold the working values, and three
 * two-dimensional tables keep several sets of them, with dummyArraySet choosing the row.
 * updateDummyValue copies the chosen row into the working arrays, and the insert methods copy the
 * working arrays back into that row.
 */
using UnityEngine;

public class DummyValue : MonoBehaviour
{
    public static float[] fDummyData;
    public static float[,] fDummyData_sec;
    public static int[] iDummyData;
    public static int[,] iDummyData_Sec;
    public static float[] fDummyData_Other;
    public static float[,] fDummyData_Other_Sec;

    /// <summary>
    /// Must be a valid row index in all three tables before any copy runs.
    /// </summary>
    public static int dummyArraySet = 0;

    /// <summary>
    /// Takes the values of the selected set (row dummyArraySet of the two-dimensional tables).
    /// </summary>
    public static void updateDummyValue()
    {
        // Each table row must be at least as long as its working array, or the copy throws; four
        // working floats read columns 0 to 3.
        for (int i = 0; i < fDummyData.Length; i++)
            fDummyData[i] = fDummyData_sec[dummyArraySet, i];
        for (int i = 0; i < iDummyData.Length; i++)
            iDummyData[i] = iDummyData_Sec[dummyArraySet, i];
        for (int i = 0; i < fDummyData_Other.Length; i++)
            fDummyData_Other[i] = fDummyData_Other_Sec[dummyArraySet, i];
    }

    /// <summary>
    /// Keeps the float values in the selected set.
    /// </summary>
    public static void insertFloatDummyValue()
    {
        for (int i = 0; i < fDummyData.Length; i++)
            fDummyData_sec[dummyArraySet, i] = fDummyData[i];
        for (int i = 0; i < fDummyData_Other.Length; i++)
            fDummyData_Other_Sec[dummyArraySet, i] = fDummyData_Other[i];
    }

    public static void insertIntDummyValue()
    {
        for (int i = 0; i < iDummyData.Length; i++)
            iDummyData_Sec[dummyArraySet, i] = iDummyData[i];
    }

    /// <summary>
    /// Saves both kinds at once, floats first, to the same row.
    /// </summary>
    public static void insertDummyValue()
    {
        insertFloatDummyValue();
        insertIntDummyValue();
    }
}
