/*
 * Declares letter transforms and a count on an AnimateEffect subclass, with no behaviour.
 */
using UnityEngine;

public class AnimateLetter_ThrowIn : AnimateEffect
{
    public Transform[] childT;
    private int _letterCount;
}
