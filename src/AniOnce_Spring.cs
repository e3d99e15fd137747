using UnityEngine;

// velocity will exponential decay over time
public partial class AniOnce_Spring : AniOne {
    public float springiness;
    public float decay;
    public float velocity;
    public float targetValue;
    public float currentValue;
    public float numOfTimePassOrigin;
    public bool isLargerThanOrigin;
    public int numOfTimePassOriginBeforeEnd;
    // specified origin value
    public float originValue;

    /// <summary>
    /// Damped spring on uniform scale that never ends on its own.
    /// </summary>
    public void UpdateScale() {
        //calculating the delta for the position
        float delta = targetValue - currentValue;

        //applying spring force
        velocity += springiness * delta;

        //applying decay velocity
        velocity *= decay;

        //moving the object
        currentValue += velocity;

        myT.localScale = new Vector3(currentValue, currentValue, currentValue);
    }

    /// <summary>
    /// Same spring, but stops after the scale has crossed originValue enough times.
    /// </summary>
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
        // A crossing is counted as a flip of this flag.
        isLargerThanOrigin = originValue < currentValue ? true : false;
        if (oldIsLargerThanOrigin != isLargerThanOrigin) {
            // Each flip is half a pass, so a full swing over and back counts 1.
            numOfTimePassOrigin += 0.5f;
            oldIsLargerThanOrigin = isLargerThanOrigin;
            if(numOfTimePassOriginBeforeEnd <= numOfTimePassOrigin){
                // to make it consistant with combo
                myT.localScale = new Vector3(targetValue, targetValue, targetValue);
                UpdateControl.myEvent -= updateFunction;
            }
        }
    }

    /// <summary>
    /// Spring on world Y only, with no end check.
    /// </summary>
    public void UpdatePositionY() {
        float delta = targetValue - myT.position.y;
        velocity += springiness * delta;
        velocity *= decay;
        myT.position += new Vector3(0, velocity, 0);
    }

    public void UpdatePositionYWithCheck() {
        // Uses the transform's own Y rather than currentValue, so outside moves act on the spring.
        float delta = targetValue - myT.position.y;
        velocity += springiness * delta;
        velocity *= decay;
        myT.position += new Vector3(0, velocity, 0);
        isLargerThanOrigin = originValue < myT.position.y ? true : false;
        if (oldIsLargerThanOrigin != isLargerThanOrigin) {
            numOfTimePassOrigin += 0.5f;
            oldIsLargerThanOrigin = isLargerThanOrigin;
            Debug.Log("Pass");
            if (numOfTimePassOriginBeforeEnd <= numOfTimePassOrigin) {

                // to make it consistant with combo
                myT.position = new Vector3(myT.position.x, originValue, myT.position.z);

                UpdateControl.myEvent -= updateFunction;
            }
        }
    }
}
