// Stand-in for the NGUI plugin: a position tween that moves its object's local position from 'from' to 'to' over duration, after delay.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
    public float duration = 1f;
    public float delay;

    float _factor;

    /// <summary>Tweens go from where it is to pos over duration.</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        if (tween == null)
            tween = go.AddComponent<TweenPosition>();
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.duration = duration;
        tween._factor = 0;
        tween.enabled = true;
        return tween;
    }

    void Update()
    {
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        _factor = duration > 0f ? Mathf.Clamp01(_factor + Time.deltaTime / duration) : 1f;
        transform.localPosition = Vector3.Lerp(from, to, _factor);
        if (_factor >= 1f)
            enabled = false;
    }
}
