/*
 * Moves, scales or rotates myT by the fixed amount any.velocity on every call. Positions move
 * along any.nAxis, scale grows evenly on all axes, and rotation turns by degrees about the
 * object's z. The amounts are per call, not scaled by frame time, and the constructor makes the
 * world-position step active.
 */
using UnityEngine;

public class AniOnce_ConstVelocity : AniOne {

    public AniOnce_ConstVelocity() {
        updateFunction = UpdatePosition;
    }

    public void UpdatePosition() {
        myT.position += any.nAxis * any.velocity;
    }

    public void UpdateLocalPosition() {
        myT.localPosition += any.nAxis * any.velocity;
    }

    public void UpdateScale() {
        myT.localScale += new Vector3(any.velocity, any.velocity, any.velocity);
    }

    public void UpdateRotate() {
        myT.rotation *= Quaternion.Euler(0,0,any.velocity);
    }

    public void UpdateLocalRotate() {
        myT.localRotation *= Quaternion.Euler(0,0,any.velocity);
    }
}
