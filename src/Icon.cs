/*
 * An icon sprite that can be attached under a parent and animated. Fades, a small bounce and
 * scaling all run as iTween value tweens from 0 to 1. FadeIn, FadeOut, ZoomIn and ZoomOut go
 * through _Animation, which hands the tween's value to their update as a float; Bounce builds its
 * own two-stage tween and puts the icon back where it started.
 */
using UnityEngine;
using System;

public class Icon : iMonoBehaviour
{
    public tk2dSpriteCollectionData spriteData;
    public tk2dSprite _iconSprite;

    tk2dSpriteCollectionData _currentSpriteData;
    IconIndex _iconIndex;
    /// <summary>
    /// Static, so every Icon shares one count.
    /// </summary>
    static int createCount = 0;

    /// <summary>
    /// The ranking score the icon stands for.
    /// </summary>
    public int score;

    /// <summary>
    /// Shows the icon on parent.
    /// </summary>
    public void Display(GameObject parent)
    {
        // Re-parenting comes first, so the zero local position means the parent's origin.
        transform.parent = parent.transform;
        transform.localPosition = Vector3.zero;
        gameObject.SetActive(true);
    }

    public void FadeIn(float time, System.Action onComplete = null)
    {
        _Animation(
            time,
            delegate { },
            delegate(float val)
            {
                // Only alpha changes and the tint stays white, so any color set earlier is
                // replaced.
                _iconSprite.color = Color.Lerp(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), val);
            },
            delegate
            {
                if (onComplete != null)
                    onComplete();
            }
        );
    }

    public void FadeOut(float time, System.Action onComplete = null)
    {
        _Animation(
            time,
            delegate { },
            delegate(float val)
            {
                _iconSprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), val);
            },
            delegate
            {
                if (onComplete != null)
                    onComplete();
            }
        );
    }

    public void Bounce()
    {
        // The start position is captured once, so both stages and the final snap return to it.
        Vector3 originalPos = transform.localPosition;

        // First stage, 0.07 s: it lerps between two copies of the start position, so the icon
        // holds still for that time.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0,
            "to", 1,
            "easetype", iTween.EaseType.easeInSine,
            "looptype", iTween.LoopType.once,
            "time", 0.07f,
            "oncompletetarget", gameObject,
            "oncomplete", (Action<object>) (newVal =>
            {
                var go = gameObject;
                // Second stage, 0.15 s and linear: the icon drops from 0.15 above its start back
                // to it, so it seems to jump and settle.
                iTween.ValueTo(go, iTween.Hash(
                        "from", 0,
                        "to", 1,
                        "easetype", iTween.EaseType.linear,
                        "looptype", iTween.LoopType.once,
                        "time", 0.15f,
                        "oncompletetarget", go,
                        "oncomplete", (Action<object>) (x =>
                        {
                            // Snaps to the exact start position at the end.
                            go.transform.localPosition = originalPos;
                        }),
                        "onupdatetarget", go,
                        "onupdate", (Action<object>) (newValue =>
                        {
                            go.transform.localPosition =
                                Vector3.Lerp(new Vector3(originalPos.x, (float) (originalPos.y + 0.15), originalPos.z), originalPos,
                                    (float) newValue);
                        })
                    )
                );
            }),
            "onupdatetarget", gameObject,
            "onupdate", (Action<object>) (newValue =>
            {
                transform.localPosition =
                    Vector3.Lerp(new Vector3(originalPos.x, originalPos.y, originalPos.z),
                        new Vector3(originalPos.x, originalPos.y, originalPos.z),
                        (float) newValue);
            })
        ));
    }

    /// <summary>
    /// ZoomIn shrinks the icon from full size to 0 over 0.3 s; ZoomOut below grows it from 0.
    /// </summary>
    public void ZoomIn()
    {
        _Animation(
            0.3f,
            delegate { },
            delegate(float val) { transform.localScale = Vector3.Lerp(new Vector3(1f, 1f, 1f), new Vector3(0f, 0f, 0f), val); },
            delegate { }
        );
    }

    public void ZoomOut()
    {
        _Animation(
            0.3f,
            delegate { },
            delegate(float val) { transform.localScale = Vector3.Lerp(new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), val); },
            delegate { }
        );
    }

    /// <summary>
    /// Wraps iTween.ValueTo: each callback is null-checked, the update gets the value as a float,
    /// and the ease defaults to linear.
    /// </summary>
    void _Animation(float duration, Action onStart, Action<float> onUpdate, Action onComplete,
        iTween.EaseType easeType = iTween.EaseType.linear)
    {
        // go is captured so the callbacks target this object.
        var go = gameObject;
        iTween.ValueTo(go, iTween.Hash(
                "from", 0,
                "to", 1,
                "time", duration,
                "easetype", easeType,
                "onstarttarget", go,
                "onstart", (Action<object>) (newVal => { if (onStart != null) onStart(); }),
                "oncompletetarget", go,
                "oncomplete", (Action<object>) (newVal => { if (onComplete != null) onComplete(); }),
                "onupdatetarget", go,
                "onupdate", (Action<object>) (newVal => { if (onUpdate != null) onUpdate((float) newVal); })
            )
        );
    }

    void _Rescale()
    {
    }
}
