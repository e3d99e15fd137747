/*
 * Holds a target X and Y scale and a time, with a Start hook.
 */
using UnityEngine;

public class ScaleLoop : MonoBehaviour
{
    public float scaleX;
    public float scaleY;
    public float time;

    public void Start()
    {
    }
}
