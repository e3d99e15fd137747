// Stand-in for the 2D Toolkit plugin (tk2d): the text mesh keeps its text, nothing drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
}
