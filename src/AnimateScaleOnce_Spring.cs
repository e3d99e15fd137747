using UnityEngine;

// velocity will exponential decay over time
public class AnimateScaleOnce_Spring : AniOne {
    public float springiness;
    public float decay;
    public float velocity;
    public float targetValue;
    public float currentValue;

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
