/*
 * Declares a parent, its letter transforms and a count on a MonoBehaviour, with no behaviour.
 */
using UnityEngine;

public class AnimateLetter_Template : MonoBehaviour
{
    public Transform parent;
    public Transform[] childT;
    private int _letterCount;
}
