/*
 * Timed scale and move steps. Each adds the frame time to timePassed and unsubscribes
 * updateFunction once aniTime is passed. The step stops only if updateFunction is the same method,
 * since no constructor sets it here.
 */
using UnityEngine;

public class AnimateOnce_ConstVelocityWithCheck : AniOne {
    public float aniTime;
    public float timePassed;

    public void UpdateScale() {
        timePassed += Time.deltaTime;
        // The last call still applies its change after unsubscribing.
        if (timePassed > aniTime) {
            UpdateControl.myEvent -= updateFunction;
        }
        // Scale is set, not added: it grows linearly with elapsed time. For example, velocity 2 at
        // 0.5 s gives a scale of 1.
        myT.localScale = Vector3.one * timePassed * any.velocity;
    }

    public void UpdatePosition() {
        timePassed += Time.deltaTime;
        if (timePassed > aniTime) UpdateControl.myEvent -= updateFunction;
        myT.position += any.nAxis * any.velocity;
        Debug.Log("imhere");
    }

    public void UpdateLocalPosition() {
        timePassed += Time.deltaTime;
        if (timePassed > aniTime) UpdateControl.myEvent -= updateFunction;
        myT.localPosition += any.nAxis * any.velocity;
    }
}
