/*
 * Pulls myT toward any.targetValue with a damped spring. Each step adds springiness times the
 * remaining offset to any.velocity, scales the velocity by decay, then moves by it. Crossings of
 * any.originValue are counted on x alone, in halves. Once the count reaches
 * numOfTimePassOriginBeforeEnd, the object snaps to the target. It is then destroyed when
 * destroyTime is nonzero; otherwise its step is unsubscribed.
 */
using UnityEngine;

public partial class AnimateOnceV3_Spring : AniOne {
    public float springiness;
    public float decay;
    public float numOfTimePassOrigin;
    public bool isLargerThanOrigin;
    public int numOfTimePassOriginBeforeEnd;

    /// <summary>
    /// Example: springiness 0.1, decay 0.9, an offset of 10 and velocity 0 give a first move of (0
    /// + 1) × 0.9 = 0.9.
    /// </summary>
    public void UpdatePosition() {
        //calculating the delta for the position
        Vector3 delta = any.targetValue - myT.position;

        //applying spring force
        any.velocity += springiness * delta;

        //applying decay velocity
        any.velocity *= decay;

        //moving the object
        myT.position += any.velocity;

        // Only the x axis decides which side of the origin the object is on.
        isLargerThanOrigin = any.originValue.x < myT.position.x ? true : false;
        if (oldIsLargerThanOrigin != isLargerThanOrigin) {
            // Each change of side adds 0.5. Starting from false, one pass beyond the origin gives
            // 0.5 and the swing back gives 1, so a limit of 1 ends on the return.
            numOfTimePassOrigin += 0.5f;
            oldIsLargerThanOrigin = isLargerThanOrigin;
            if (numOfTimePassOriginBeforeEnd <= numOfTimePassOrigin) {
                myT.position = any.targetValue;
                // Before ending, the child text's alpha is lowered by 1 and committed. The
                // local-position step does not do this.
                myT.GetChild(0).GetComponent<tk2dTextMesh>().color -= new Color(0, 0, 0, 1);
                myT.GetChild(0).GetComponent<tk2dTextMesh>().Commit();
                if (destroyTime != 0)
                    CreateDestroy.Destroy(myT.gameObject);
                else
                    UpdateControl.myEvent -= updateFunction;
            }
        }
    }

    public void UpdateLocalPosition() {
        //calculating the delta for the position
        Vector3 delta = any.targetValue - myT.localPosition;

        //applying spring force
        any.velocity += springiness * delta;

        //applying decay velocity
        any.velocity *= decay;

        //moving the object
        myT.localPosition += any.velocity;

        // The same x-only side test as the world version, but measured in local space.
        isLargerThanOrigin = any.originValue.x < myT.localPosition.x ? true : false;

        if (oldIsLargerThanOrigin != isLargerThanOrigin) {
            numOfTimePassOrigin += 0.5f;
            oldIsLargerThanOrigin = isLargerThanOrigin;
            if (numOfTimePassOriginBeforeEnd <= numOfTimePassOrigin) {
                myT.localPosition = any.targetValue;
                if(destroyTime != 0)
                    CreateDestroy.Destroy(myT.gameObject);
                else
                    UpdateControl.myEvent -= updateFunction;
            }
        }
    }
}
