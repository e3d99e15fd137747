/*
 * Moves, scales or rotates every Transform in myT, with a per-transform axis in any.nAxes. The
 * constructor makes the world-position step active. Loops are bounded by myT, so any.nAxes needs
 * at least myT.Length entries.
 */
using UnityEngine;

public class AnimateOnce_ConstVelocitys : AnimateMany {

    public AnimateOnce_ConstVelocitys(){
		updateFunction = UpdatePosition;
	}
    
	public void UpdatePosition() {
		for (int i = 0; i < myT.Length; i++) {
			// Each axis vector is scaled in place by velocity on every call, so moves compound.
			// With velocity 2, an axis of (1,0,0) moves 2, then 4, then 8. A velocity below 1
			// shrinks the moves toward zero instead.
			any.nAxes[i].x *= any.velocity;
			any.nAxes[i].y *= any.velocity;
			any.nAxes[i].z *= any.velocity;
			myT[i].position += any.nAxes[i];
		}
	}

    public void UpdateLocalPosition()
    {
        for (int i = 0; i < myT.Length; i++)
        {
            any.nAxes[i].x *= any.velocity;
            any.nAxes[i].y *= any.velocity;
            any.nAxes[i].z *= any.velocity;
            myT[i].localPosition += any.nAxes[i];
        }
    }

    public void UpdateScale() {
        for (int i = 0; i < myT.Length; i++) {
            myT[i].localScale += new Vector3(any.velocity,any.velocity,any.velocity);
        }
    }

    public void UpdateRotate() {
        for (int i = 0; i < myT.Length; i++) {
            // Only z is overwritten with velocity. Whatever x and y the shared vector holds,
            // possibly from earlier position steps, also turn the object as Euler degrees.
            any.nAxes[i].z = any.velocity;
            myT[i].rotation *= Quaternion.Euler(any.nAxes[i]);
        }
    }

    public void UpdateLocalRotate() {
        for (int i = 0; i < myT.Length; i++) {
            any.nAxes[i].z = any.velocity;
            myT[i].localRotation *= Quaternion.Euler(any.nAxes[i]);
        }
    }
}
