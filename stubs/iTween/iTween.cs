// Stand-in for the iTween plugin: the easing names the build refers to, Hash, and ScaleUpdate stepping a scale toward its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    /// <summary>Builds the argument table from name, value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash.Add(args[i], args[i + 1]);
        return hash;
    }

    /// <summary>
    /// Called every frame: moves the local scale one step toward "scale" (or "x", "y", "z"), the step
    /// being this frame's share of "time" (1 s when not given).
    /// </summary>
    public static void ScaleUpdate(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.localScale, to = from;
        if (args.Contains("scale")) to = (Vector3)args["scale"];
        if (args.Contains("x")) to.x = Convert.ToSingle(args["x"]);
        if (args.Contains("y")) to.y = Convert.ToSingle(args["y"]);
        if (args.Contains("z")) to.z = Convert.ToSingle(args["z"]);
        float time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        target.transform.localScale = time > 0 ? Vector3.Lerp(from, to, Time.deltaTime / time) : to;
    }
}
