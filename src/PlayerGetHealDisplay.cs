/*
 * Shows a heal number that counts up through PlayerChangeHPDisplay's GainAmount and UpdateCount.
 * GetHeal adds the amount and either skips the scaling phase (direct or blocked heals) or
 * schedules a fade 0.5 s out, registers the SliderBattle result phases and opens a 0.99 s scaling
 * window. Update damps the rate, counts the number, and when the window runs out snaps the number
 * to its target. haveCoroutineToEnd keeps a second fade from starting until the pending one
 * finishes.
 */
using UnityEngine;
using System.Collections;

public class PlayerGetHealDisplay : PlayerChangeHPDisplay {
    //for hp change buffer
    public float aimScaling;
    public float scalingCount;
    public bool isScaling;

    public bool haveCoroutineToEnd;
    public bool blockEnd;



    void Awake () {
        //input stuff
        myT = this.transform;
        myR = gameObject.renderer;
        myText = gameObject.GetComponent<JText>();
        myPhaseInOutHandler = gameObject.GetComponent<AnimateOnce_Alpha>();


        Init();
    }

    public void GetHeal(float amount, bool directHeal = false, bool forceHeal = false) {
        // Amount 0 returns; directHeal without forceHeal returns; directHeal with forceHeal adds
        // the amount but skips scaling.
        if (amount <= 0 || ((directHeal || blockEnd) && !forceHeal)) {
            // no need to start it
            return;
        }


        // Adds to the target and the count rate.
        GainAmount(amount);


        // A direct or blocked heal clears the pending-fade flag instead of starting a fade.
        if (directHeal || blockEnd) {
            // no need to start scaling
            haveCoroutineToEnd = false;

        } else {
            // The fade is scheduled alongside the scaling, half a second out.
            EndDisplay(0.5f);



            // start scaling (THIS PHASE)
            PhaseRouter.AddIn(PhaseRouter.Name.SliderBattle, SliderBattlePhase.PrepareResult);
            PhaseRouter.AddIn(PhaseRouter.Name.SliderBattle, SliderBattlePhase.SubPhaseResult);

            isScaling = true;
            // Scaling window length; Update counts it down.
            scalingCount = 0.99f;
        }

        
    }

    /// <summary>
    /// Applies the share dT/remaining of aimScaling: 0.3 s left and dT 0.1 apply a third. Update
    /// does not call it.
    /// </summary>
    public void UpdateScaling(float dT) {
        if (scalingCount > 0) {
            float percentage = Mathf.Min(dT/scalingCount, 1f);
            scalingCount -= dT;
            GainAmount(Mathf.RoundToInt(aimScaling*percentage));
        } else {
            EndScaling();
        }
    }

    public void EndScaling() {
        // Adds whatever of aimScaling the shown number has not reached.
        int remainAmount = Mathf.RoundToInt(aimScaling-currentDisplay);
        if (remainAmount > 0) {
            GainAmount(remainAmount);
        }

        isScaling = false;
    }

    public void EndDisplay(Transform t = null) {
        if (t == null)
            t = myT;

        // Starts a fade only when none is pending.
        if (!haveCoroutineToEnd)
            StartCoroutine(TweenAlpha(0f));

        haveCoroutineToEnd = true;
    }

    public void ForceEndDisplay() {
        // Starts regardless of any pending fade.
        StartCoroutine(ForceTweenAlpha(0f));

        haveCoroutineToEnd = true;
    }

    public void EndDisplay(float time) {
        if (!haveCoroutineToEnd)
            StartCoroutine(TweenAlpha(time));

        haveCoroutineToEnd = true;

    }

    public void EndDisplayWithWait(Transform t) {
        // Fades with no extra delay after the wait.
        StartCoroutine(TweenAlphaWithWait(t, 0f));
    }

    /// <summary>
    /// Clears the counters and both flags; t, when given, is reattached at this object's origin.
    /// </summary>
    public void ResetAll(Transform t = null) {
        Reset();

        haveCoroutineToEnd = false;
        blockEnd = false;

        if (t != null) {
            t.parent = myT;
            t.localPosition = Vector3.zero;
        }
    }

    void Update() {
        // dT is capped at 0.1 s so one long frame cannot jump the count.
        float dT = Mathf.Min(Time.deltaTime, 3f/30f);

        UpdateDamp();
        UpdateCount(dT);
        // The window is counted down inside the condition; with dT capped at 0.1, 0.99 s takes at
        // least 10 frames.
        if (isScaling && (scalingCount -= dT) <= 0) {
            currentDisplay = aimScaling = aimDisplay;
            EndScaling();
        }
    }

    IEnumerator TweenAlpha(float time) {
        yield return new WaitForSeconds(time);

        // Clearing the flag here lets the next EndDisplay start a fade.
        myPhaseInOutHandler.phaseOut();

        haveCoroutineToEnd = false;
    }

    IEnumerator ForceTweenAlpha(float time) {
        yield return new WaitForSeconds(time);

        myPhaseInOutHandler.forcePhaseOut();

        haveCoroutineToEnd = false;
    }

    IEnumerator TweenAlphaWithWait(Transform t, float time) {
        // Always waits 1 s; time only delays the later fade.
        yield return new WaitForSeconds(1f);


        t.parent = myT;
        t.localPosition = Vector3.zero;


        // Each pass waits until t's NumberEffect has nothing running and blockEnd is false, then
        // checks blockEnd again; t needs a NumberEffect.
        while (blockEnd) {
            yield return StartCoroutine(CoroutineUtil.WaitForTrue(() => t.GetComponent<NumberEffect>().running == 0));

            yield return StartCoroutine(CoroutineUtil.WaitForFalse(() => blockEnd));
        }

        

        // Skips the fade if another is already pending.
        if (!haveCoroutineToEnd) {
            StartCoroutine(TweenAlpha(time));
        }
    }

}
