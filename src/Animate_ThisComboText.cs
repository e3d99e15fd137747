/*
 * Springs a uniform scale toward targetValue: the velocity gains springiness times the offset, is
 * scaled by decay, then is added. Sides are judged against gamePlay.combo × 0.5 − 1 rather than a
 * stored origin. Each change of side counts 0.5, and on reaching numOfTimePassOriginBeforeEnd the
 * step snaps, fades and stops.
 */
using UnityEngine;

public partial class Animate_ThisComboText : AniOne {
    public float springiness;
    public float decay;
    public float velocity;
    public float targetValue;
    public float currentValue;
    public float numOfTimePassOrigin;
    public bool isLargerThanOrigin;
    public int numOfTimePassOriginBeforeEnd;

    public void UpdateScaleWithCheck() {
        //calculating the delta for the position
        float delta = targetValue - currentValue;

        //applying spring force
        velocity += springiness * delta;

        //applying decay velocity
        velocity *= decay;

        //moving the object
        currentValue += velocity;

        myT.localScale = new Vector3(currentValue, currentValue, currentValue);
        // Example: combo 4 gives a threshold scale of 1, so growing past 1 and falling back counts
        // 1.
        isLargerThanOrigin = gamePlay.combo * 0.5f - 1 < currentValue ? true : false;
        if (oldIsLargerThanOrigin != isLargerThanOrigin) {
            numOfTimePassOrigin += 0.5f;
            oldIsLargerThanOrigin = isLargerThanOrigin;
            if (numOfTimePassOriginBeforeEnd <= numOfTimePassOrigin) {
                myT.localScale = new Vector3(targetValue, targetValue, targetValue);
                // Ending sets the exact target scale, lowers the text's alpha by 1 and commits
                // before unsubscribing.
                tkText.color -= new Color(0, 0, 0, 1);
                tkText.Commit();
                UpdateControl.myEvent -= updateFunction;
            }
        }
    }
}
