// Stand-in for the LeanTween plugin: scale, value and delayed-call tweens that run over frames on a component of the target and call their callbacks.
using System;
using UnityEngine;

public class LeanTween : MonoBehaviour
{
    LTDescr descr;

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Push(gameObject, time, new LTDescr { scaleTo = to, isScale = true });
    }

    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        return Push(gameObject, time, new LTDescr { from = from, to = to });
    }

    public static LTDescr delayedCall(GameObject gameObject, float delayTime, Action<object> callback)
    {
        LTDescr descr = Push(gameObject, delayTime, new LTDescr());
        descr.onCompleteObject = callback;
        return descr;
    }

    static LTDescr Push(GameObject gameObject, float time, LTDescr descr)
    {
        descr.time = time;
        // Each tween is a component added to its target and destroyed when it ends, unlike
        // LeanTween, which runs every tween from one manager object. So here a tween, and its
        // completion callback, stops when its target is deactivated or destroyed.
        gameObject.AddComponent<LeanTween>().descr = descr;
        return descr;
    }

    void Update()
    {
        if (descr.delay > 0)
        {
            descr.delay -= Time.deltaTime;
            if (descr.delay > 0)
                return;
        }
        if (!descr.started)
        {
            descr.started = true;
            descr.scaleFrom = transform.localScale;
        }

        descr.passed += Time.deltaTime;
        float t = descr.time > 0 ? Mathf.Clamp01(descr.passed / descr.time) : 1f;
        if (descr.isScale)
            transform.localScale = Vector3.Lerp(descr.scaleFrom, descr.scaleTo, t);
        else if (descr.onUpdate != null)
            descr.onUpdate(descr.from + (descr.to - descr.from) * t);

        if (t < 1f)
            return;
        Destroy(this);
        if (descr.onComplete != null)
            descr.onComplete();
        else if (descr.onCompleteObject != null)
            descr.onCompleteObject(null);
    }
}

/// <summary>One tween's settings; the setters chain.</summary>
public class LTDescr
{
    internal float time, delay, passed, from, to;
    internal bool isScale, started;
    internal Vector3 scaleFrom, scaleTo;
    internal Action<float> onUpdate;
    internal Action onComplete;
    internal Action<object> onCompleteObject;

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }

    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }

    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    public LTDescr setOnComplete(Action<object> onComplete) { onCompleteObject = onComplete; return this; }
}
