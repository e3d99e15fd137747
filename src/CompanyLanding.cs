using UnityEngine;

/// <summary>
/// Landing screen component.
/// </summary>
public class CompanyLanding : MonoBehaviour
{
    void Start()
    {
    }
}
