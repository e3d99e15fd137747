// Stand-in for the 2D Toolkit plugin (tk2d): the base of every sprite, its tint and scale, nothing drawn.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    public Color color = Color.white;

    public Vector3 scale = Vector3.one;
}
