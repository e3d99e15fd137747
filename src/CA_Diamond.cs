/*
 * Plays the diamond cutscene. After a 2 s wait the white overlays fade off the diamond and two
 * stones, then the stones rise and fade, and the main diamond blinks out and back while the whole
 * object grows from 0.8 to full size. Show in CutsceneAnimation calls this and continues when
 * onComplete runs at about 3.6 s, slightly before the last tween ends near 3.8 s.
 */
using System;
using UnityEngine;

public class CA_Diamond : CutsceneAnimation
{
    public tk2dSprite mainDiamond_Sprite;
    public tk2dSprite stone01_Sprite;
    public tk2dSprite stone02_Sprite;
    public tk2dSprite mainDiamondOverlay_Sprite;
    public tk2dSprite stone01Overlay_Sprite;
    public tk2dSprite stone02Overlay_Sprite;

    public override void PlayMainAnimation(Action onComplete)
    {
        // The overlay fade starts at 2 s and runs 1 s, taking each overlay's alpha from 1 to 0.
        iTween.ValueTo(gameObject, iTween.Hash(
                "from", 0f,
                "to", 1f,
                "time", 1f,
                "delay", 2f,
                "oncompletetarget", gameObject,
                "oncomplete", (Action<System.Object>) (i =>
                {
                    // onComplete is scheduled 0.6 s after the overlays finish, at about 3.6 s,
                    // whatever the stone tweens are doing.
                    StartCoroutine(Util.CallWithDelay(delegate
                    {
                        if (onComplete != null)
                            onComplete();
                    }, 0.6f));
                }),
                "onupdatetarget", gameObject,
                "onupdate", (Action<object>) (i =>
                {
                    mainDiamondOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                        (float) i);
                    stone01Overlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                        (float) i);
                    stone02Overlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                        (float) i);
                })));

        // The stone tween starts at 2.7 s, while the overlays are still fading, and runs 0.5 s.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 0.5f,
            "delay", 2.7f,
            "oncompletetarget", gameObject,
            "oncomplete", (Action<System.Object>) (i =>
            {
                // At about 3.2 s two tweens start together; this one fades the main diamond out
                // over 0.2 s.
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 0.2f,
                    "delay", 0f,
                    "onupdatetarget", gameObject,
                    "onupdate", (Action<object>) (j => { mainDiamond_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) j); })));

                // This one fades the main diamond back in over 0.6 s.
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 0.6f,
                    "delay", 0f,
                    "oncompletetarget", gameObject,
                    "oncomplete", (Action<object>) delegate {},
                    "onupdatetarget", gameObject,
                    "onupdate", (Action<object>) (j =>
                    {
                        mainDiamond_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f),
                            (float) j);
                        mainDiamond_Sprite.transform.localPosition = new Vector3(0f, 30f, 0f);
                        // Scales the whole object, not just the sprite: at j = 0.5 the scale on x
                        // and y is 0.9.
                        transform.localScale = new Vector3(0.8f + 0.2f * (float) j, 0.8f + 0.2f * (float) j, 1f);
                    })));
            }),
            "onupdatetarget", gameObject,
            "onupdate", (Action<object>) (i =>
            {
                stone01_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) i);
                stone02_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) i);
                // Across the tween stone01 rises from y 30 to 120 and stone02 from y 10 to 80,
                // while both fade out.
                stone01_Sprite.transform.localPosition = new Vector3(0f, 30 + 90 * (float) i, 0f);
                stone02_Sprite.transform.localPosition = new Vector3(0f, 10 + 70 * (float) i, 0f);
            })));
    }
}
