/*
 * Steps counter through keyframes every timeInBetween seconds, wrapping at maxCounter, and blends
 * localPosition from c1ArrayInFloats[counter] toward [counter + 1]. That array therefore needs
 * maxCounter + 1 entries. In once mode, end runs when the counter wraps to 0.
 */
using UnityEngine;

public partial class Animate_Transform : AnimateEffect
{
    public Transform myT;

    public CurveMode curveMode;

    public float timeInBetween;
    public float timePassed;
    public int counter;
    public int maxCounter;

    private void Awake() {
        myT = transform;
    }

    private void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed >= timeInBetween) {
            ++counter;
            counter %= maxCounter;
            timePassed = 0;
            if (counter == 0 && curveMode == CurveMode.once) {
                end();
            }
        }
        // On the wrap frame, the position is written at the start of keyframe 0 even after end
        // ran.
        myT.localPosition = new Vector3(
            Mathf.Lerp(c1ArrayInFloats[counter].x, c1ArrayInFloats[counter + 1].x, timePassed / timeInBetween),
            Mathf.Lerp(c1ArrayInFloats[counter].y, c1ArrayInFloats[counter + 1].y, timePassed / timeInBetween),
            Mathf.Lerp(c1ArrayInFloats[counter].z, c1ArrayInFloats[counter + 1].z, timePassed / timeInBetween)
                );
    }

    public void Pause() {
        pause();
    }

    public void UnPause() {
        unPause();
    }
}
