/*
 * Each step advances timePassed by the frame time and adds the curve's change over that frame: its
 * value now minus its value one frame earlier. The sums telescope, so after t seconds the total
 * change is curve(t) minus curve(0). The motion is therefore relative and adds on top of whatever
 * else moves the object. The variants cover X, XY or all three axes, applied to world position,
 * local position, rotation or local scale. timePassed is public; setting it to 0 replays the curve
 * from its start.
 */
using UnityEngine;

public class AniOnce_AniCurve : AniOne {
    public AnimationCurve curveX, curveY, curveZ;
    // Begin variable
    public float timePassed;
    // End variable

    public AniOnce_AniCurve() {
        // Makes the X-only world-position step the default.
        updateFunction = UpdatePositionX;
    }

    public void UpdatePositionX() {
        // Example: curveX rises linearly from 0 at t=0 to 2 at t=1, with frames of 0.5 s. The
        // first step adds curve(0.5) − curve(0) = 1 and the second adds 1, so the total is 2. Both
        // evaluations use the same Time.deltaTime that was just added.
        timePassed += Time.deltaTime;
        myT.position += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime), 0, 0);
    }

    public void UpdatePositionXY() {
        timePassed += Time.deltaTime;
        myT.position += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            0);
    }

    public void UpdatePosition() {
        timePassed += Time.deltaTime;
        myT.position += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            curveZ.Evaluate(timePassed) - curveZ.Evaluate(timePassed - Time.deltaTime));
    }

    public void UpdateLocalPositionX() {
        timePassed += Time.deltaTime;
        myT.localPosition += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime), 0, 0);
    }

    public void UpdateLocalPositionXY() {
        timePassed += Time.deltaTime;
        myT.localPosition += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            0);
    }

    public void UpdateLocalPosition() {
        timePassed += Time.deltaTime;
        myT.localPosition += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            curveZ.Evaluate(timePassed) - curveZ.Evaluate(timePassed - Time.deltaTime));
    }

    public void UpdateRotateX() {
        timePassed += Time.deltaTime;
        // Rotation steps add the curve's change in degrees as a local Euler turn each frame.
        myT.rotation *= Quaternion.Euler(new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime), 0, 0));
    }

    public void UpdateRotateY() {
        timePassed += Time.deltaTime;
        myT.rotation *= Quaternion.Euler(new Vector3(
            0,
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            0));
    }

    public void UpdateRotateZ() {
        timePassed += Time.deltaTime;
        myT.rotation *= Quaternion.Euler(new Vector3(
            0, 0,
            curveZ.Evaluate(timePassed) - curveZ.Evaluate(timePassed - Time.deltaTime)));
    }

    public void UpdateRotateXY() {
        timePassed += Time.deltaTime;
        // Small turns about two or three axes are composed one frame at a time, so the total
        // orientation is close to, but not exactly, Euler of the curves' summed changes.
        myT.rotation *= Quaternion.Euler(new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            0));
    }

    public void UpdateRotate() {
        timePassed += Time.deltaTime;
        myT.rotation *= Quaternion.Euler(new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            curveZ.Evaluate(timePassed) - curveZ.Evaluate(timePassed - Time.deltaTime)));
    }

    public void UpdateScaleX() {
        timePassed += Time.deltaTime;
        // Scale steps add to localScale, so curve values are offsets from the starting scale, not
        // absolute sizes.
        myT.localScale += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime), 0, 0);
    }

    public void UpdateScaleXY() {
        timePassed += Time.deltaTime;
        myT.localScale += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            0);
    }

    public void UpdateScale() {
        timePassed += Time.deltaTime;
        myT.localScale += new Vector3(
            curveX.Evaluate(timePassed) - curveX.Evaluate(timePassed - Time.deltaTime),
            curveY.Evaluate(timePassed) - curveY.Evaluate(timePassed - Time.deltaTime),
            curveZ.Evaluate(timePassed) - curveZ.Evaluate(timePassed - Time.deltaTime));
    }
}
