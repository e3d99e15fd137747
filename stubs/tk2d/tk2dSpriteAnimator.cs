// Stand-in for the 2D Toolkit plugin (tk2d): the sprite animator keeps the clip it plays; nothing drawn.
using UnityEngine;

[RequireComponent(typeof(tk2dSprite))]
public class tk2dSpriteAnimator : MonoBehaviour
{
    /// <summary>The clip playing, null before any.</summary>
    public string playingClip;

    public void Play(string name)
    {
        playingClip = name;
    }
}
