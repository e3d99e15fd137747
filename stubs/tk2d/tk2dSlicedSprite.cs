// Stand-in for the 2D Toolkit plugin (tk2d): the nine-sliced sprite, nothing drawn.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSlicedSprite : MonoBehaviour
{
    public string spriteName;

    public Vector2 dimensions;

    public Color color = Color.white;
}
