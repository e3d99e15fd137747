// Stand-in for the 2D Toolkit plugin (tk2d): the base of every sprite (drawn by its mesh renderer), its tint and scale, nothing drawn.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dBaseSprite : MonoBehaviour
{
    public Color color = Color.white;

    public Vector3 scale = Vector3.one;
}
