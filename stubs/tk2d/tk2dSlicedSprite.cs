// Stand-in for the 2D Toolkit plugin (tk2d): the nine-sliced sprite, which keeps its size, scale and colour; nothing drawn.
using UnityEngine;

public class tk2dSlicedSprite : tk2dBaseSprite
{
    public Color color = Color.white;

    public Vector2 dimensions = new Vector2(10, 10);

    public Vector3 scale = Vector3.one;

    /// <summary>The sprite's size in local units: its dimensions times its scale.</summary>
    public Vector3 localSize { get { return new Vector3(dimensions.x * scale.x, dimensions.y * scale.y, 0); } }
}
