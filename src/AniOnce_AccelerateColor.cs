/*
 * Each call tints myMat by the growing, capped speed times any.nAxis, with x, y and z used as red,
 * green and blue. Alpha is left unchanged, and the constructor makes UpdateColor the step.
 */
using UnityEngine;

public class AniOnce_AccelerateColor : AniOne {
    public Material myMat;

    public AniOnce_AccelerateColor() {
        updateFunction = UpdateColor;
    }



    public void UpdateColor() {
        any.acceleration += any.accelerationDeltaV;
        if (any.acceleration >= any.accelerationMaxV) any.acceleration = any.accelerationMaxV;
        myMat.color += new Color(
            any.acceleration * any.nAxis.x, 
            any.acceleration * any.nAxis.y,
            any.acceleration * any.nAxis.z,
            0);
    }
}
