using UnityEngine;

/// <summary>
/// Holds an alpha change from alpha_from to alpha_to over time.
/// </summary>
public class AutoAlpha : MonoBehaviour
{
    public float time;
    public float alpha_from;
    public float alpha_to;

    void Start()
    {
    }
}
