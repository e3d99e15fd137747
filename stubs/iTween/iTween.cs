// Stand-in for the iTween plugin: value tweens that interpolate over frames and call their callbacks.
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
        once
    }

    string _name;
    float _from, _to, _time, _elapsed;
    EaseType _easeType;
    bool _started;
    Action<object> _onStart, _onUpdate, _onComplete;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Tweens a float from "from" to "to" over "time" seconds along "easetype", calling "onstart" first, "onupdate" each frame and "oncomplete" at the end.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween._name = args["name"] as string;
        tween._from = Convert.ToSingle(args["from"]);
        tween._to = Convert.ToSingle(args["to"]);
        tween._time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween._easeType = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        tween._onStart = args["onstart"] as Action<object>;
        tween._onUpdate = args["onupdate"] as Action<object>;
        tween._onComplete = args["oncomplete"] as Action<object>;
    }

    /// <summary>Stops every running tween of that name.</summary>
    public static void StopByName(string name)
    {
        foreach (var tween in FindObjectsOfType<iTween>())
            if (tween._name == name)
                Destroy(tween);
    }

    void Update()
    {
        if (!_started)
        {
            _started = true;
            if (_onStart != null)
                _onStart(_from);
        }
        _elapsed += Time.deltaTime;
        float t = _time > 0f ? Mathf.Clamp01(_elapsed / _time) : 1f;
        float eased = _easeType == EaseType.easeInSine ? 1f - Mathf.Cos(t * Mathf.PI / 2f) : t;
        if (_onUpdate != null)
            _onUpdate(Mathf.Lerp(_from, _to, eased));
        if (t >= 1f)
        {
            Destroy(this);
            if (_onComplete != null)
                _onComplete(null);
        }
    }
}
