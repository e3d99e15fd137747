/*
 * Init binds the transform, subscribes _Update to the shared per-frame event and sets up the end.
 * Each frame, velocity grows by acceleration and is added to every scale axis. Starting from 0
 * with acceleration 0.01, the scale grows by 0.01, 0.02, 0.03 and so on.
 */
using UnityEngine;

public class AnimateScaleOnce_Accelerate : AniOne {
    public float acceleration;
    public float velocity;

    public void Init(Transform t, float acceleration, float timeUntilDestroy = -1, AniEndAction aniEndAction = AniEndAction.disableScript, VoidDelegateT functionCalledWhenFinish = null) {
        myT = t;
        this.acceleration = acceleration;

        updateFunction = _Update;
        UpdateControl.myEvent += updateFunction;

        // -1 means no timer, so ending is left to an outside End call. Any other value starts the
        // timed end.
        if (timeUntilDestroy != -1) {
            CreateEnd(
                timeUntilDestroy, 
                aniEndAction, 
                functionCalledWhenFinish);
        }
        else {
            CreateEnd(
                aniEndAction, 
                functionCalledWhenFinish);
        }
    }

    /// <summary>
    /// velocity keeps its current value and is not reset by Init.
    /// </summary>
    private void _Update() {
        velocity += acceleration;
        myT.localScale += new Vector3(velocity, velocity, velocity);
    }
}
