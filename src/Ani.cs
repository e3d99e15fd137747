/*
 * Runs animation steps off the shared per-frame event UpdateControl.myEvent. A subclass puts its
 * step in updateFunction; Resume subscribes it, and Pause and End unsubscribe it. CreateEnd stores
 * what End should do and which callback to run afterwards. Given a time, it also starts a
 * coroutine that waits that long and then calls End. AniOne ends one Transform and AnimateMany an
 * array of them; either can destroy the GameObjects before the callback runs.
 */
using System.Collections;
using UnityEngine;

public abstract partial class Ani {
    protected AniEndAction _aniEndAction;
    protected VoidDelegateT _functionCalledWhenFinish;
    public VoidDelegate updateFunction;
    public abstract void End();
    public abstract IEnumerator End(float timeUntilDestroy);

    // when using the pre-defined function
    public void CreateEnd(
        float timeLeft,
        AniEndAction finishBehavior = AniEndAction.doNothing,
        VoidDelegateT functionCalledWhenFinish = null
    ) {
        // The coroutine runs only as far as its WaitForSeconds before control returns here, so
        // both fields below are set before End reads them. The wait is shortened by this frame's
        // time: 1 s with a 0.02 s frame waits 0.98 s.
        StartCoroutine(End(timeLeft - Time.deltaTime));
        _aniEndAction = finishBehavior;
        _functionCalledWhenFinish = functionCalledWhenFinish;
    }
    /// <summary>
    /// No timer is started here, so End runs only when something else calls it.
    /// </summary>
    public void CreateEnd(
        AniEndAction finishBehavior,
        VoidDelegateT functionCalledWhenFinish = null
    ) {
        _aniEndAction = finishBehavior;
        _functionCalledWhenFinish = functionCalledWhenFinish;
    }
    /// <summary>
    /// Stops the step until Resume; the end timer, if any, keeps running.
    /// </summary>
    public virtual void Pause() { UpdateControl.myEvent -= updateFunction; }
    /// <summary>
    /// The step is added without a check, so calling this while it is still subscribed makes it run
    /// twice per frame.
    /// </summary>
    public virtual void Resume() { UpdateControl.myEvent += updateFunction; }
}

public class AniOne : Ani {
    public Transform myT;
    public override void End() {
        UpdateControl.myEvent -= updateFunction;

        // Object.Destroy takes effect at the end of the frame, and the callback below still runs
        // after it.
        if (_aniEndAction == AniEndAction.deleteObject) {
            Object.Destroy(myT.gameObject);
        }
        else if (_aniEndAction == AniEndAction.disableScript) {
            // The step was already unsubscribed above, so disableScript just resets the action to
            // doNothing.
            _aniEndAction = AniEndAction.doNothing;
        }

        if (_functionCalledWhenFinish != null) _functionCalledWhenFinish();
    }

    public override IEnumerator End(
        float timeUntilDestroy
    ) {
        yield return new WaitForSeconds(timeUntilDestroy);
        End();
    }
}

public class AnimateMany : Ani {
    public Transform[] myT;
    public override void End() {
        UpdateControl.myEvent -= updateFunction;

        // Every Transform in myT is destroyed, so a null entry would stop the loop.
        if (_aniEndAction == AniEndAction.deleteObject) {
            foreach (Transform t in myT) {
                Object.Destroy(t.gameObject);
            }
        }
        else if (_aniEndAction == AniEndAction.disableScript) {
            _aniEndAction = AniEndAction.doNothing;
        }

        if (_functionCalledWhenFinish != null) _functionCalledWhenFinish();
    }
    
    public override IEnumerator End(
        float timeUntilDestroy
    ) {
        yield return new WaitForSeconds(timeUntilDestroy);
        End();
    }
}
