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
        loop,
        pingPong
    }

    string _name;
    float _from, _to, _time, _elapsed;
    Action<object> _onUpdate, _onComplete;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Tweens a float from "from" to "to" over "time" seconds, calling "onupdate" each frame and "oncomplete" at the end.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween._name = args["name"] as string;
        tween._from = Convert.ToSingle(args["from"]);
        tween._to = Convert.ToSingle(args["to"]);
        tween._time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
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
        _elapsed += Time.deltaTime;
        float t = _time > 0f ? Mathf.Clamp01(_elapsed / _time) : 1f;
        if (_onUpdate != null)
            _onUpdate(Mathf.Lerp(_from, _to, t));
        if (t >= 1f)
        {
            Destroy(this);
            if (_onComplete != null)
                _onComplete(null);
        }
    }
}
