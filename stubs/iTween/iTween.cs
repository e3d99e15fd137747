// Stand-in for the iTween plugin: value, move and scale tweens that run over frames on a component of the target and call their callbacks.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInSine
    }

    public enum LoopType
    {
        none,
        once,
        pingPong
    }

    /// <summary>
    /// An odd trailing argument is dropped here, whereas iTween's Hash logs an error and returns
    /// null for an odd count.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }

    /// <summary>Moves the scale one frame's worth towards the target (called every frame).</summary>
    public static void ScaleUpdate(GameObject target, Hashtable args)
    {
        float time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        Vector3 to = TargetVector(args, target.transform.localScale, "scale");
        target.transform.localScale = Vector3.Lerp(target.transform.localScale, to, Time.deltaTime / Mathf.Max(time, 0.0001f));
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.Kill();
    }

    public static void StopByName(string name)
    {
        foreach (iTween tween in running.ToArray())
            if (tween != null && tween.tweenName == name)
                tween.Kill();
    }

    static readonly System.Collections.Generic.List<iTween> running = new System.Collections.Generic.List<iTween>();

    string type;
    string tweenName;
    Hashtable args;
    float time, delay, elapsed;
    EaseType ease;
    LoopType loop;
    bool started, killed;
    Vector3 fromV, toV;
    float fromF, toF;

    static void Launch(GameObject target, Hashtable args, string type)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.type = type;
        tween.args = args;
        tween.tweenName = args.Contains("name") ? (string)args["name"] : null;
        tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        // With no easetype the stub eases linearly, while iTween's default ease is easeOutExpo.
        tween.ease = args.Contains("easetype") ? ToEase(args["easetype"]) : EaseType.linear;
        // The looptype is only cast, so a string value throws here, while iTween also accepts loop
        // types given as strings.
        tween.loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        running.Add(tween);
    }

    static EaseType ToEase(object value)
    {
        if (value is EaseType)
            return (EaseType)value;
        EaseType ease;
        return Enum.TryParse((string)value, out ease) ? ease : EaseType.linear;
    }

    static Vector3 TargetVector(Hashtable args, Vector3 current, string key)
    {
        if (args.Contains(key))
            return args[key] is Vector3 ? (Vector3)args[key] : (Vector3)(Vector2)args[key];
        return new Vector3(args.Contains("x") ? Convert.ToSingle(args["x"]) : current.x,
                           args.Contains("y") ? Convert.ToSingle(args["y"]) : current.y,
                           args.Contains("z") ? Convert.ToSingle(args["z"]) : current.z);
    }

    bool IsLocal { get { return args.Contains("islocal") && (bool)args["islocal"]; } }

    void Begin()
    {
        started = true;
        if (type == "value")
        {
            fromF = Convert.ToSingle(args["from"]);
            toF = Convert.ToSingle(args["to"]);
        }
        else if (type == "move")
        {
            fromV = IsLocal ? transform.localPosition : transform.position;
            toV = TargetVector(args, fromV, "position");
        }
        else
        {
            fromV = transform.localScale;
            toV = TargetVector(args, fromV, "scale");
        }
    }

    void Update()
    {
        if (killed)
            return;
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            if (delay > 0)
                return;
        }
        if (!started)
            Begin();

        elapsed += Time.deltaTime;
        float t = time > 0 ? Mathf.Clamp01(elapsed / time) : 1f;
        float eased = ease == EaseType.easeInSine ? 1f - Mathf.Cos(t * Mathf.PI / 2f) : t;
        Apply(eased);

        if (t < 1f)
            return;
        if (loop == LoopType.pingPong)
        {
            elapsed = 0;
            float f = fromF; fromF = toF; toF = f;
            Vector3 v = fromV; fromV = toV; toV = v;
            return;
        }
        Kill();
        Callback("oncomplete", null);
    }

    void Apply(float t)
    {
        object value;
        if (type == "value")
            value = fromF + (toF - fromF) * t;
        else
        {
            Vector3 v = Vector3.LerpUnclamped(fromV, toV, t);
            value = v;
            if (type == "scale")
                transform.localScale = v;
            else if (IsLocal)
                transform.localPosition = v;
            else
                transform.position = v;
        }
        Callback("onupdate", value);
    }

    /// <summary>
    /// Calls the named callback: a delegate is invoked with the value, a method name is sent to the
    /// "...target" object (or the tweened one).
    /// </summary>
    void Callback(string key, object value)
    {
        if (!args.Contains(key))
            return;
        object callback = args[key];
        Delegate method = callback as Delegate;
        if (method != null)
        {
            if (method.Method.GetParameters().Length == 0)
                method.DynamicInvoke();
            else
                method.DynamicInvoke(value);
            return;
        }
        GameObject target = args.Contains(key + "target") ? (GameObject)args[key + "target"] : gameObject;
        if (target != null)
            target.SendMessage((string)callback, value, SendMessageOptions.DontRequireReceiver);
    }

    void Kill()
    {
        killed = true;
        running.Remove(this);
        Destroy(this);
    }

    void OnDestroy()
    {
        running.Remove(this);
    }
}
