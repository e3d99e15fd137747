// Stand-in for the 2D Toolkit plugin (tk2d): the text mesh keeps its text and colour, nothing drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";

    public Color color = Color.white;

    /// <summary>Applies the changed settings to the mesh; the stand-in draws no mesh.</summary>
    public void Commit()
    {
    }
}
