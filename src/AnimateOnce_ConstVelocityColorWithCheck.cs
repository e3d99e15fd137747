/*
 * Applies the same per-call colour shift as the plain version. Once timePassed exceeds aniTime,
 * the step unsubscribes itself, but that final call still applies its shift.
 */
using UnityEngine;

public class AnimateOnce_ConstVelocityColorWithCheck : AniOne {
    public Material myMat;
    public float aniTime;
    public float timePassed;

    public void UpdateSameColor() {
        timePassed += Time.deltaTime;
        if (timePassed > aniTime) UpdateControl.myEvent -= updateFunction;
        myMat.color += new Color(any.color.x, any.color.y, any.color.z, 0);
    }
}
