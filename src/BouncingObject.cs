/*
 * Carries three per-axis flags, isMoveX, isMoveY and isMoveZ, that are set in the inspector.
 */
using UnityEngine;

public class BouncingObject : iMonoBehaviour
{
    public bool isMoveX;
    public bool isMoveY;
    public bool isMoveZ;

    void Update()
    {
    }
}
