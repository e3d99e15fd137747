// Stand-in for the NGUI plugin: an alpha tween that moves its value between from and to over duration, nothing drawn.
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
    public float from = 1f;
    public float to = 1f;
    public float duration = 1f;

    /// <summary>The alpha the tween has reached.</summary>
    public float value = 1f;

    float _factor;
    bool _forward = true;
    bool _playing;

    /// <summary>Plays from 'from' to 'to', or back when forward is false.</summary>
    public void Play(bool forward = true)
    {
        _forward = forward;
        _playing = true;
        enabled = true;
    }

    void Update()
    {
        if (!_playing) return;
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        _factor = Mathf.Clamp01(_factor + (_forward ? step : -step));
        value = Mathf.Lerp(from, to, _factor);
        if (_factor == (_forward ? 1f : 0f)) _playing = false;
    }

    /// <summary>Jumps to the end of the tween.</summary>
    public void ForceIn()
    {
        _playing = false;
        _factor = 1f;
        value = to;
    }

    /// <summary>Jumps back to the start of the tween.</summary>
    public void ForceOut()
    {
        _playing = false;
        _factor = 0f;
        value = from;
    }
}
