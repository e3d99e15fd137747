/*
 * Steps scalesCounter through 8 keyframes, each timeInBetween seconds long, blending localScale
 * from Scales[k] toward Scales[k + 1]. Because k + 1 reaches 8, Scales needs 9 entries. In once
 * mode, end runs when the counter wraps to 0.
 */
using UnityEngine;

public partial class Animate_Scale : AnimateEffect
{
    public float timeInBetween;
    public Transform myT;
    public int scalesCounter;

    public float timePassed;

    public CurveMode curveMode;

    public void Awake() {
        myT = transform;
    }
    void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed >= timeInBetween)
        {
            ++scalesCounter;
            scalesCounter %= 8;
            timePassed = 0;
            if (scalesCounter == 0 && curveMode == CurveMode.once) {
                end();
            }
        }

        // Example: with timeInBetween 0.5 and 0.25 s elapsed, the scale is halfway between the two
        // keys.
        myT.localScale = new Vector3(
                Mathf.Lerp(Scales[scalesCounter].x, Scales[(scalesCounter + 1)].x, timePassed / timeInBetween),
                Mathf.Lerp(Scales[scalesCounter].y, Scales[(scalesCounter + 1)].y, timePassed / timeInBetween),
                Mathf.Lerp(Scales[scalesCounter].z, Scales[(scalesCounter + 1)].z, timePassed / timeInBetween)
                );
    }
}
