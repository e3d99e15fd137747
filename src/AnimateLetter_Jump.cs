/*
 * Declares letter transforms, a count and a transform on an AnimateEffect subclass, with no
 * behaviour.
 */
using UnityEngine;

public class AnimateLetter_Jump : AnimateEffect
{
    public Transform[] childT;
    private int _letterCount;
    private Transform myT;
}
