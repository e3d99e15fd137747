// Stand-in for the 2D Toolkit plugin (tk2d): the nine-sliced sprite, which keeps its sprite name, size, scale and colour; nothing drawn.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSlicedSprite : tk2dBaseSprite
{
    public string spriteName;

    public Vector2 dimensions = new Vector2(10, 10);

    /// <summary>The sprite's size in local units: its dimensions times its scale.</summary>
    public Vector3 localSize { get { return new Vector3(dimensions.x * scale.x, dimensions.y * scale.y, 0); } }

    public void SetSprite(string spriteName) { this.spriteName = spriteName; }

    public void SetColor(Color color) { this.color = color; }
}
