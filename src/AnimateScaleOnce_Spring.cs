using UnityEngine;

// velocity will exponential decay over time
public class AnimateScaleOnce_Spring : AniOne {
    public float springiness;
    public float decay;
    public float velocity;
    public float targetValue;
    public float currentValue;

    /// <summary>
    /// Springs t's uniform scale from its current size to targetValue; like the accelerating
    /// version, -1 means no timer and the animation runs until something else calls End.
    /// </summary>
    public void Init(Transform t, float targetValue, float springiness, float decay, float timeUntilDestroy = -1, AniEndAction aniEndAction = AniEndAction.disableScript, VoidDelegateT functionCalledWhenFinish = null) {
        myT = t;
        this.targetValue = targetValue;
        this.springiness = springiness;
        this.decay = decay;
        currentValue = t.localScale.x;

        updateFunction = _Update;
        UpdateControl.myEvent += updateFunction;

        if (timeUntilDestroy != -1) {
            CreateEnd(timeUntilDestroy, aniEndAction, functionCalledWhenFinish);
        }
        else {
            CreateEnd(aniEndAction, functionCalledWhenFinish);
        }
    }

    /// <summary>
    /// Damped spring on a single value; with decay below 1 the scale settles on targetValue, at 1
    /// or above it keeps swinging.
    /// </summary>
    private void _Update() {
        float delta = targetValue - currentValue;

        //applying spring force
        velocity += springiness * delta;

        //applying decay velocity
        velocity *= decay;

        //moving the object
        currentValue += velocity;

        // Overwrites scale every frame, so currentValue must start at the object's real scale to
        // avoid a jump.
        myT.localScale = new Vector3(currentValue, currentValue, currentValue);
    }
}
