// Stand-in for the NGUI plugin: an alpha tween's settings, played or jumped to its ends; nothing is drawn, so no alpha changes.
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
    public float from = 1f;
    public float to = 1f;
    public float duration = 1f;

    /// <summary>Plays from 'from' to 'to', or back when forward is false.</summary>
    public void Play(bool forward = true)
    {
    }

    /// <summary>Jumps to the end of the tween.</summary>
    public void ForceIn()
    {
    }

    /// <summary>Jumps back to the start of the tween.</summary>
    public void ForceOut()
    {
    }
}
