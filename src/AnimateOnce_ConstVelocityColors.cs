/*
 * Shifts each material in myMat by its own colour step, or all of them by one shared step. The
 * constructor makes the per-material step active.
 */
using UnityEngine;

public class AnimateOnce_ConstVelocityColors : AnimateMany {
    public Material[] myMat;

    public AnimateOnce_ConstVelocityColors() {
        updateFunction = UpdateColor;
    }
    public void UpdateColor() {
        for (int i = 0; i < myT.Length; i++) {
            // Each stored step is scaled in place by any.velocity, so the steps compound: with
            // velocity 0.5, a step of 0.2 becomes 0.1 and then 0.05. The loop is bounded by myT,
            // so myMat and any.colors need at least myT.Length entries.
            any.colors[i].x *= any.velocity;
            any.colors[i].y *= any.velocity;
            any.colors[i].z *= any.velocity;
            myMat[i].color += new Color(any.colors[i].x, any.colors[i].y, any.colors[i].z, 0);
        }
    }


	
	public void UpdateSameColor() {
		// This loop is bounded by myMat, not myT.
		for (int i = 0; i < myMat.Length; i++) {
			myMat[i].color += new Color(any.color.x, any.color.y, any.color.z, 0);
		}
	}
}
