/*
 * Each call adds any.color's x, y and z to myMat's red, green and blue, leaving alpha unchanged.
 * The constructor makes this the step.
 */
using UnityEngine;

public class AnimateOnce_ConstVelocityColor : AniOne {
    public Material myMat;

    public AnimateOnce_ConstVelocityColor() {
        updateFunction = UpdateSameColor;
    }

    public void UpdateSameColor() {
        myMat.color += new Color(any.color.x, any.color.y, any.color.z, 0);
    }
}
