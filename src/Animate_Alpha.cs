/*
 * Holds velocity and alpha arrays, timing counters, a material and a tk2d text reference, with no
 * methods.
 */
using UnityEngine;

public class Animate_Alpha : AnimateEffect
{
    public CurveMode curveMode;

    public float[] velocity;
    public float[] alpha;

    public float timeInBetween;
    public float timePassed;
    public int counter;
    public int maxCounter;

    public Material myMaterial;

    public bool istkText;
    public tk2dTextMesh tk2dTextMeshScript;
}
