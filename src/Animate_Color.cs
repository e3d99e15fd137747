/*
 * Holds a curve mode, timing counters, a material, an index and a text flag, with no methods.
 */
using UnityEngine;

public class Animate_Color : AnimateEffect
{
    public CurveMode curveMode;

    public float timeInBetween;
    public float timePassed;
    public int counter;
    public int maxCounter;

    public Material myMaterial;
    public int _index;
    public bool istkText;
}
