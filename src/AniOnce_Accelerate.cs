/*
 * Moves, scales or rotates myT by a speed that grows by any.accelerationDeltaV on every call,
 * capped at any.accelerationMaxV. The constructor makes the world-position step active, and any
 * other method can be put in updateFunction instead. All five steps share any.acceleration, so
 * speed carries over if the step is switched.
 */
using UnityEngine;

public class AniOnce_Accelerate : AniOne {

    public AniOnce_Accelerate() {
        updateFunction = UpdatePosition;
    }

    public void UpdatePosition() {
        any.acceleration += any.accelerationDeltaV;
        // With a delta of 0.1 and a cap of 0.5, a run from 0 moves 0.1, 0.2, 0.3, 0.4 and then 0.5
        // on every call after that. These amounts are per call and are not scaled by frame time.
        if (any.acceleration >= any.accelerationMaxV) any.acceleration = any.accelerationMaxV;
        myT.position += any.nAxis * any.acceleration;
    }

    public void UpdateLocalPosition() {
        any.acceleration += any.accelerationDeltaV;
        if (any.acceleration >= any.accelerationMaxV) any.acceleration = any.accelerationMaxV;
        myT.localPosition += any.nAxis * any.acceleration;
    }

    public void UpdateScale() {
        any.acceleration += any.accelerationDeltaV;
        if (any.acceleration >= any.accelerationMaxV) any.acceleration = any.accelerationMaxV;
        // The same amount is added to all three axes, so the scale grows by addition, not by a
        // factor.
        myT.localScale += new Vector3(any.acceleration, any.acceleration, any.acceleration); ;
    }

    public void UpdateRotate() {
        any.acceleration += any.accelerationDeltaV;
        if (any.acceleration >= any.accelerationMaxV) any.acceleration = any.accelerationMaxV;
        // Euler takes degrees, and right-multiplying turns the object about its own z axis.
        myT.rotation *= Quaternion.Euler(0, 0, any.acceleration);
    }

    public void UpdateLocalRotate() {
        any.acceleration += any.accelerationDeltaV;
        if (any.acceleration >= any.accelerationMaxV) any.acceleration = any.accelerationMaxV;
        myT.localRotation *= Quaternion.Euler(0,0,any.acceleration);
    }
}
