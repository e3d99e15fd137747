/*
 * Plays the gold cutscene. After 2 s the gold sprite fades over 1 s, then after a 0.5 s pause both
 * overlays fade over 0.25 s. onComplete waits for the last tween plus 0.2 s: 2 + 1 + 0.5 + 0.25 +
 * 0.2, about 3.95 s.
 */
using System;
using UnityEngine;

public class CA_Gold : CutsceneAnimation
{
    public tk2dSprite gold_Sprite;
    public tk2dSprite goldOverlay1_Sprite;
    public tk2dSprite goldOverlay2_Sprite;

    public override void PlayMainAnimation(System.Action onComplete)
    {
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 1f,
            "delay", 2f,
            "oncompletetarget", gameObject,
            "oncomplete", (Action<System.Object>) (i =>
            {
                // Chained to the end of the gold fade, so it starts at about 3.5 s.
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 0.25f,
                    "delay", 0.5f,
                    "oncompletetarget", gameObject,
                    "oncomplete", (Action<object>) delegate
                    {
                        // onComplete runs 0.2 s after both overlays are clear.
                        StartCoroutine(Util.CallWithDelay(
                            delegate
                            {
                                if (onComplete != null)
                                    onComplete();
                            }, 0.2f)
                        );
                    },
                    "onupdatetarget", gameObject,
                    "onupdate", (Action<object>) (j =>
                    {
                        goldOverlay1_Sprite.color = Color.Lerp(
                            new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) j);
                        goldOverlay2_Sprite.color = Color.Lerp(
                            new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) j);
                    })));
            }),
            "onupdatetarget", gameObject,
            "onupdate", (Action<object>) (i =>
            {
                // gold_Sprite goes from opaque to clear as i runs from 0 to 1.
                gold_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) i);
            })));
    }
}
