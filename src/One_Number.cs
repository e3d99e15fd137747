using UnityEngine;

/// <summary>
/// A number of the combo text, shown as one bitmap figure.
/// </summary>
public class One_Number : MonoBehaviour
{
}
