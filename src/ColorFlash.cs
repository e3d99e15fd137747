/*
 * Holds a tk2d text mesh and a time, with a setup call that takes two colors.
 */
using UnityEngine;

public class ColorFlash : MonoBehaviour
{
    public tk2dTextMesh targetText;
    public float time;

    public void SetUp(Color in_color1, Color in_color2)
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    void fadeInUpdate(float i)
    {
    }
}
