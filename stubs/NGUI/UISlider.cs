// Stand-in for the NGUI plugin: a slider's value (0 to 1), as the game sets and reads it; nothing drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public float value;
}
